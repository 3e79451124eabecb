/*
 * Sets Id to 9, the same Id Pickaxe_Wood_Data reports.
 */
using UnityEngine;

public class Pickaxe_Wood : ThingItem
{
    public override void SetId()
    {
        Id = 9;
    }
}
