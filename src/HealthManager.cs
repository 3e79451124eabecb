/*
 * Installs the player's death and damage handlers on Subsistion. On death it drops every non-empty
 * main and input slot as a floating item at the head, clears the inventory, restores health and
 * respawns the player at a random spot while chunks reload, then posts a random death message in
 * chat. On damage it flashes the screen and plays the hurt sound and damage particle.
 */
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    void Start()
    {
        Subsistion.onDeath = delegate
        {

            LoadingScreen.instance.Show("Respawning..");
            InventoryMenuController.instance.CloseMenu();

            foreach(var slot in StandardInventoryManager.mainSlots)
            {
                if(slot.isEmpty) continue;

                // The int overload of Random.Range gives -1 or 0 on each axis.
                EffectManager.SpawnFloatingItem(PlayerRef.head.position, slot.data, new Vector3(Random.Range(-1, 1), Random.Range(-1, 1), Random.Range(-1, 1)), 4);
            }

            foreach(var slot in StandardInventoryManager.inputSlots)
            {
                if(slot.isEmpty) continue;
                
                EffectManager.SpawnFloatingItem(PlayerRef.head.position, slot.data, new Vector3(Random.Range(-1, 1), Random.Range(-1, 1), Random.Range(-1, 1)), 4);
            }

            StandardInventoryManager.instance.Clear();
            Subsistion.RestoreHealth();
            Particle.Play("ascend", PlayerRef.transform.position);
            // The origin is reset before the spawn position is assigned, so that position counts
            // from an unshifted origin.
            Qublock.FloatingOrigin.Origin.ReturnToOrigin();
            // Height 70 at a random x and z from -32 to 31, facing a random yaw.
            PlayerRef.transform.position = new Vector3(Random.Range(-32, 32), 70, Random.Range(-32, 32));
            PlayerRef.transform.eulerAngles = new Vector3(0, Random.Range(0, 360), 0);
            LoadingScreen.instance.LoadChunks();

            ChatManager.SendNoName(Config.Runtime.Values.Username + " " + DeathMessages.GetMessage(), Color.red);
        };
        
        Subsistion.onDamage = delegate(int e)
        {
            SurvivorScreenFlash.instance.Flash();
            Sound.Play("hurt", PlayerRef.transform.position);
            Particle.Play("damage", PlayerRef.transform.position);
        };

        Subsistion.onHeal = delegate(int e)
        {

        };
    }
}
