/*
 * Keeps a dropped item alive in the world until the local player comes within range and the
 * inventory has room, at which point the item is added and the entity deleted. It also destroys
 * the item if it is found in lava, which is checked about once a second, or if it is smothered.
 * The item data and initial motion arrive through OnMetaDataSet, which reads the same byte layout
 * that MetaDataRequest writes.
 */
using UnityEngine;

public class FloatingItemEntity : EntityBehaviour {

    public ItemDisplay display;

    public float collectRange;

    Rigidbody rbody;
    /// <summary>
    /// Guards against deleting the entity more than once, since the delete request is sent from
    /// several places.
    /// </summary>
    bool collected;
    float graceTimer;

    ItemBase data;

    public override void OnAwake() {
        rbody = GetComponent<Rigidbody>();
    }

    public override void UnlocalTick() {
        // While the grace period runs, neither pickup nor the lava check happens.
        if (graceTimer > 0) {
            graceTimer -= Time.deltaTime;
            return;
        }

        if (collected) {
            return;
        }

        if ((transform.position - PlayerRef.transform.position).magnitude < collectRange) {
            // A full inventory leaves the item floating, and it is checked again on the next tick.
            if (FindObjectOfType<StandardInventoryManager>(true).IsFull(data)) {
                return;
            }

            FindObjectOfType<StandardInventoryManager>(true).AddInverse(data);
            DriftureManager.DeleteEntity.Invoke(entityId);
            collected = true;
            return;
        }

        // The lava test runs about once per second rather than every tick; burnTimer starts at 1,
        // so the first test comes after about a second.
        if (burnTimer < 0f) {
            burnTimer = 1f;

            if (InLava()) {
                DriftureManager.DeleteEntity.Invoke(entityId);
                collected = true;
                Particle.Play("ascend", Qublock.FloatingOrigin.Origin.UnityToOffset(transform.position));
            }
        } else {
            burnTimer -= Time.deltaTime;
        }
    }

    public override void SmotherTick() {
        if (collected) {
            return;
        }

        DriftureManager.DeleteEntity.Invoke(entityId);
        collected = true;
    }

    float burnTimer = 1f;

    /// <summary>
    /// Layout: three floats of velocity, one float of grace time, then the serialized item as a
    /// byte array. OnMetaDataSet must read these in the same order.
    /// </summary>
    public override byte[] MetaDataRequest() {
        BufferSharp.BufferBuilder builder = new BufferSharp.BufferBuilder();
        builder.Append(rbody.velocity.x);
        builder.Append(rbody.velocity.y);
        builder.Append(rbody.velocity.z);

        // Always written as 0 here, so a copy built from this data can be collected at once.
        builder.Append(0f); // Grace timer

        builder.Append(data.Serialize());

        return builder.ToArray();
    }

    public override void OnMetaDataSet(byte[] e) {
        BufferSharp.BufferBuilder builder = new BufferSharp.BufferBuilder(e);

        rbody.velocity = new Vector3(
            builder.GetSingle(),
            builder.GetSingle(),
            builder.GetSingle()
        );

        graceTimer = builder.GetSingle();

        data = new ItemBase();
        data.Deserialize(builder.GetByteArray());

        // Rendering happens only here, so the item shows up only after its metadata has been set.
        display.Render(data);
    }

    public override void OnDespawnShow() {
        ReverbAudioManager.Play3D("collect", transform.position);
    }
}
