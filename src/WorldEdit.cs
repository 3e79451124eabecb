/*
 * Turns held mouse or touch input into block and entity actions each frame. While a dig is
 * running, the left branch keeps it going only while the same cell stays targeted, then removes or
 * toggles the block. Otherwise a left click first tries physics-collider entities and players at
 * screen centre, and starts a dig on the voxel hit if none of them takes the click. Right clicks,
 * throttled while held, go through held-item overrides, entity interactions and block interaction,
 * and end in placement or a miss callback.
 */
using UnityEngine;
using Qublock.Core;
using Qublock.Core.Interaction;

/// <summary>
/// The attack timer runs down at the start of every frame. Any return inside Update ends the
/// frame's work, so the right-click delay and handling run only on frames that fall through.
/// </summary>
public class WorldEdit : MonoBehaviour {
    
    public float range;
    float interactionDelay = 0;
    float digTemp = 0;
    /// <summary>
    /// Remaining dig time; any positive value means a dig is in progress.
    /// </summary>
    float digTimer = 0;
    Qublock.Data.Storage.Structures.GridCell digPlace;
    /// <summary>
    /// Set once per dig from ToolCanCollect. True runs the timer at 1.8x and removes the block with
    /// EditBlock; false runs it at 0.5x and calls ToggleBlock.
    /// </summary>
    bool canBreakCache;
    public BreakingEffect effect;
    /// <summary>
    /// Last entity block hit during the current left hold, cleared on left release, so holding the
    /// button hits it only once.
    /// </summary>
    EntityBlockBehaviour entityBlockHitCache;
    EntityBehaviour entityObjectHitCache;
    /// <summary>
    /// Counts down every frame; an entity or player hit is allowed only once it is below zero.
    /// </summary>
    float attackTimer = 0;

    /* Setter variables for touch interface */
    bool leftClick = false;
    /// <summary>
    /// True while the touch button is held. The Cap flags record a touch release until a release
    /// check consumes it.
    /// </summary>
    bool rightClick = false;
    bool leftClickCap = false;
    bool rightClickCap = false;

    void Update() {
        attackTimer -= Time.deltaTime;
        if (digTimer > 0) {
            // Releasing the left input cancels the dig without changing the block.
            if (LeftRelease()){
                digTimer = 0;
                effect.Hide();
                return;
            }
            RayResult hit;
            if (QublockRay.Fire(transform.position, transform.forward, out hit, range, 0.01f)) {
                // Looking at a different cell, or at nothing, abandons the dig.
                if (hit.hit != digPlace) {
                    digTimer = 0;
                    effect.Hide();
                    return;
                }
            }
            else {
                digTimer = 0;
                effect.Hide();
                return;
            }
            // Example: a digTemp of 2 finishes in about 1.11 seconds when the tool can collect (2
            // / 1.8) and in 4 seconds when it cannot (2 / 0.5).
            digTimer -= Time.deltaTime * (canBreakCache ? 1.8f : 0.5f);
            effect.SetFrame(digTimer / digTemp);
            // digTimer ends at or below zero, so on the next frame a left input that is still held
            // falls into the click branch and starts digging whatever is targeted then.
            if (digTimer <= 0) {
                if (canBreakCache) {
                    Qublock.Core.World.EditBlock(digPlace.x, digPlace.y, digPlace.z, 0);
                }
                else {
                    Qublock.Core.World.ToggleBlock(digPlace.x, digPlace.y, digPlace.z, 0);
                }
                HotbarInventoryManager.instance.DamageItem(1);
                effect.Hide();
            }
        }
        else if(LeftClick()) { // On left click action without dig
            // Use raycast for calling DriftureManager event
            RaycastHit cast;
            // Colliders are tested before voxels, so entities and players in front take priority
            // over digging. This ray starts at the camera's screen centre, while the voxel rays
            // start from this transform.
            if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2)), out cast, range)) {
                if (cast.collider.tag == "Entity Block") { // If Entity Behavior has attachment
                    EntityBlockBehaviour ebb = cast.collider.GetComponent<EntityBlockBehaviour>();
                    if (ebb == entityBlockHitCache) {
                        return;
                    }
                    else {
                        entityBlockHitCache = ebb;
                        // If OnLeftClick returns false, the click goes on to the entity, player
                        // and dig checks below.
                        if(entityBlockHitCache.OnLeftClick()) {
                            return;
                        }
                    }
                }
                if (cast.collider.tag == "Entity Object") {
                    // 0.5s delay = 2 hits a second
                    if (attackTimer < 0) {
                        attackTimer = 0.5f;
                    }
                    else {
                        return;
                    }
                    EntityBehaviour eb = cast.collider.GetComponent<EntityBehaviour>();
                    if (eb == entityObjectHitCache) {
                        return; // Prevent spam attacks, idle until dig release
                    }
                    else {
                        entityObjectHitCache = eb;
                        DriftureManager.AttackEntity.Invoke(eb.entityId, (int)HotbarInventoryManager.instance.GetSelectedDamage(), Config.Runtime.Values.Username);
                        HotbarInventoryManager.instance.DamageItem(1);
                    }
                    return;
                }
                if (cast.collider.tag == "Player Object") {
                    // 0.5s delay = 2 hits a second
                    if (attackTimer < 0) {
                        attackTimer = 0.5f;
                    }
                    else {
                        return;
                    }
                    BlitzBit.BlitPacket p = new BlitzBit.BlitPacket();
                    p.Append(cast.collider.gameObject.name);
                    p.Append(Config.Runtime.Values.Username);
                    p.Append((int)HotbarInventoryManager.instance.GetSelectedDamage());
                    Network.tcpClient.Send(34, p.ToArray());
                    HotbarInventoryManager.instance.DamageItem(1);
                    return;
                }
            }
            // If not, try to get a collideable block and setup data for digging
            RayResult hitBlock;
            // Reaching here means no collider hit took the click, including an entity block whose
            // OnLeftClick returned false.
            if (QublockRay.Fire(transform.position, transform.forward, out hitBlock, range, 0.01f)) {
                digPlace = hitBlock.hit;
                digTemp = DigValues.GetDigTime(HotbarInventoryManager.instance.GetSelected(), hitBlock.hit.id);
                digTimer = digTemp;
                effect.SetPos(Qublock.FloatingOrigin.Origin.OffsetToUnity(new Vector3(hitBlock.hit.x, hitBlock.hit.y, hitBlock.hit.z)), Qublock.FloatingOrigin.Origin.OffsetToUnity(new Vector3(hitBlock.normal.x, hitBlock.normal.y, hitBlock.normal.z)));
                effect.SetFrame(digTimer / digTemp);
                effect.Show();
                // Dig time and collect speed are fixed when the dig starts; switching the held
                // item mid-dig does not change them.
                canBreakCache = DigValues.ToolCanCollect(HotbarInventoryManager.instance.GetSelected(), hitBlock.hit.id);
            }
        }
        // Clearing both caches lets the same target be hit again after the button is let go.
        if (LeftRelease()) {
            entityBlockHitCache = null;
            entityObjectHitCache = null;
        }

        interactionDelay -= Time.deltaTime;
        if (RightRelease()) {
            // Releasing the right input clears the delay, so after the next frame's decrement a
            // fresh click acts at once; holding the button repeats every 0.32 seconds.
            interactionDelay = 0;
        }

        if (RightClick() && interactionDelay < 0) { // On right click
            interactionDelay = 0.32f;

            // Item interaction
            ItemBase hold = HotbarInventoryManager.instance.GetSelected();
            if (hold != null) {
                if (hold.IsThing) {
                    // An item override that returns true takes the click before any ray is cast.
                    if (ItemIndex.Get(hold.Id).InteractOverride(hold)) {
                        return;
                    }
                }
            }
            // Use raycast for calling DriftureManager event
            RaycastHit cast;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2)), out cast, range)) {
                if (cast.collider.tag == "Entity Block") { // If Entity Behavior has attachment
                    if (cast.collider.GetComponent<EntityBlockBehaviour>().OnRightClick()) {
                        return;
                    }
                }
                if (cast.collider.tag == "Entity Object") {
                    DriftureManager.InteractEntity.Invoke(cast.collider.GetComponent<EntityBehaviour>().entityId, Config.Runtime.Values.Username);
                    return;
                }
            }

            RayResult hit;
            if (QublockRay.Fire(transform.position, transform.forward, out hit, range, 0.01f)) { /* Hit block */
                Vector3 blockPos = Qublock.FloatingOrigin.Origin.OffsetToUnity(new Vector3(hit.normal.x, hit.normal.y, hit.normal.z));
                // blockPos is the empty cell next to the hit face. The click is dropped if it
                // equals either cell rounded from the player's height minus 1.5 or minus 0.5,
                // which also blocks interacting with the hit block.
                if (blockPos == new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y - 1 - 0.5f), Mathf.RoundToInt(transform.position.z)) || blockPos == new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y - 1 + 0.5f), Mathf.RoundToInt(transform.position.z))) {
                    return; // Prevent interaction with block at foot level
                }
                // -1 means no placeable block is selected, as checked below; cast to ushort for
                // Interactable it becomes 65535.
                int block = HotbarInventoryManager.instance.GetPlacingId();
                // Holding LeftShift skips the target's Interactable call, so a block can be placed
                // against an interactable one.
                if (!Input.GetKey(KeyCode.LeftShift)) {
                    if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[hit.hit.x, hit.hit.y, hit.hit.z]).Interactable(hit.hit.x, hit.hit.y, hit.hit.z, (ushort)block)) {
                        // Player tried to interact with a block
                        return; /* Nothing is placed if the target's Interactable returns true */
                    }
                }
                if (block == -1) { /* Not holding block */
                    ItemBase holdingHold = HotbarInventoryManager.instance.GetSelected(); /* Get inventory */
                    if (holdingHold != null) { /* Not an empty hand */
                        if (holdingHold.IsThing) { /* Custom interact bind for thingy class */
                            ItemIndex.Get(holdingHold.Id).InteractOnHit(holdingHold, new Vector3(hit.hit.x, hit.hit.y, hit.hit.z), new Vector3(hit.normal.x, hit.normal.y, hit.normal.z));
                        }
                    }
                    return;
                }
                else {
                    // The check is on the block currently in the cell being filled, not on the
                    // block that was hit.
                    if (!Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[hit.normal.x, hit.normal.y, hit.normal.z]).CanBePlacedOn) { /* Prevent placing on block */
                        return;
                    }
                    Qublock.Core.World.EditBlock(hit.normal.x, hit.normal.y, hit.normal.z, (ushort)block);
                    HotbarInventoryManager.instance.LowerSelected(1);
                    return;
                }
            }
            else { /* Fire empty air call */
                ItemBase missHold = HotbarInventoryManager.instance.GetSelected();
                if (missHold != null) {
                    if (missHold.IsThing) {
                        ItemIndex.Get(missHold.Id).InteractOnMiss(missHold);
                    }
                }
                return;
            }
        }
    }

    //////////////////// Mobile fixing /////////////////

    bool LeftClick() {
        // Mouse input counts only while the cursor is hidden and the game is not on Android;
        // GetMouseButton stays true on every frame the button is held.
        return (leftClick || (!Cursor.visible && Input.GetMouseButton(0) && !Config.Runtime.Conditions.Android));
    }

    bool RightClick() {
        return (rightClick || (!Cursor.visible && Input.GetMouseButton(1) && !Config.Runtime.Conditions.Android));
    }

    bool LeftRelease() {
        // A touch release is reported once: the first release check in a frame clears the Cap
        // flag, so later calls see only the mouse path.
        if (!leftClick && leftClickCap) {
            leftClickCap = false; // Flush up key hold after frame
            return true;
        }
        return (!Cursor.visible && Input.GetMouseButtonUp(0) && !Config.Runtime.Conditions.Android);
    }

    bool RightRelease() {
        if (!rightClick && rightClickCap) {
            rightClickCap = false; // Flush up key hold after frame
            return true;
        }
        return (!Cursor.visible && Input.GetMouseButtonUp(1) && !Config.Runtime.Conditions.Android);
    }

    public void LeftClick_Down() {
        leftClick = true;
    }

    public void LeftClick_Up() {
        leftClick = false;
        leftClickCap = true;
    }

    public void RightClick_Down() {
        rightClick = true;
    }

    public void RightClick_Up() {
        rightClick = false;
        rightClickCap = true;
    }
}
