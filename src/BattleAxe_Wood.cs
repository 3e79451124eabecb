/*
 * Sets Id to 36, the same Id BattleAxe_Wood_Data reports.
 */
using UnityEngine;

public class BattleAxe_Wood : ThingItem
{
    public override void SetId()
    {
        Id = 36;
    }
}
