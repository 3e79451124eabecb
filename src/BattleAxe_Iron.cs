/*
 * Sets Id to 38, the same Id BattleAxe_Iron_Data reports.
 */
using UnityEngine;

public class BattleAxe_Iron : ThingItem
{
    public override void SetId()
    {
        Id = 38;
    }
}
