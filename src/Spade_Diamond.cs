/*
 * Sets Id to 21, the same Id Spade_Diamond_Data reports.
 */
using UnityEngine;

public class Spade_Diamond : ThingItem
{
    public override void SetId()
    {
        Id = 21;
    }
}
