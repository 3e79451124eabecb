/*
 * Sets Id to 37, the same Id BattleAxe_Stone_Data reports.
 */
using UnityEngine;

public class BattleAxe_Stone : ThingItem
{
    public override void SetId()
    {
        Id = 37;
    }
}
