/*
 * Sets Id to 18, the same Id Sword_Diamond_Data reports.
 */
using UnityEngine;

public class Sword_Diamond : ThingItem
{
    public override void SetId()
    {
        Id = 18;
    }
}
