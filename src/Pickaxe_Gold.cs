/*
 * Sets Id to 23, the same Id Pickaxe_Gold_Data reports.
 */
using UnityEngine;

public class Pickaxe_Gold : ThingItem
{
    public override void SetId()
    {
        Id = 23;
    }
}
