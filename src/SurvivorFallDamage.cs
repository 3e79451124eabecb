/*
 * Measures falls in whole blocks. Leaving the ground records the rounded height with the
 * floating-origin offset removed, and landing more than 4 blocks lower costs the blocks beyond 4.
 * Starting at 80 and landing at 72 is a fall of 8 and costs 4 health. Touching a block with id 3
 * during a fall, or calling StopRead, cancels the measurement.
 */
using UnityEngine;

public class SurvivorFallDamage : MonoBehaviour
{
    CharacterController controller;

    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    bool reading = false;
    int checkCache;

    public void StopRead()
    {
        reading = false;
    }

    void Update()
    {
        if(!controller.isGrounded && !reading)
        {
            // No measurement starts while loading or while the player is hidden.
            if(Config.Runtime.Values.Loading || Config.Runtime.Values.HidePlayer)
                return;
            reading = true;
            checkCache = Mathf.RoundToInt(transform.position.y);
            checkCache -= Qublock.FloatingOrigin.Origin.worldY;
        }

        if(reading && InWater())
        {
            reading = false;
        }

        if(controller.isGrounded && reading)
        {
            // The reading is cleared before the hidden check, so a landing during loading deals no
            // damage.
            reading = false;
            
            if(Config.Runtime.Values.Loading || Config.Runtime.Values.HidePlayer)
                return;

            int fallDistance = GetFallDistance();
            if(fallDistance > 4)
            {
                Subsistion.DecreaseHealth(fallDistance - 4);
            }
        }
    }

    int GetFallDistance()
    {
        int rounded = Mathf.RoundToInt(transform.position.y);
        rounded -= Qublock.FloatingOrigin.Origin.worldY;
        // Landing at or above the start height gives 0.
        if(checkCache <= rounded)
            return 0;
        return checkCache - rounded;
    }

    bool InWater()
    {
        return Qublock.Core.World.data[Mathf.RoundToInt(transform.position.x) - Qublock.FloatingOrigin.Origin.worldX, Mathf.RoundToInt(transform.position.y - 0.5f) - Qublock.FloatingOrigin.Origin.worldY, Mathf.RoundToInt(transform.position.z) - Qublock.FloatingOrigin.Origin.worldZ] == 3;
    }
}
