/*
 * Sets Id to 22, the same Id Pickaxe_Iron_Data reports.
 */
using UnityEngine;

public class Pickaxe_Iron : ThingItem
{
    public override void SetId()
    {
        Id = 22;
    }
}
