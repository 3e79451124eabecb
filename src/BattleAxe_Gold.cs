/*
 * Sets Id to 39, the same Id BattleAxe_Gold_Data reports.
 */
using UnityEngine;

public class BattleAxe_Gold : ThingItem
{
    public override void SetId()
    {
        Id = 39;
    }
}
