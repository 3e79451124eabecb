/*
 * Sets Id to 16, the same Id Sword_Iron_Data reports.
 */
using UnityEngine;

public class Sword_Iron : ThingItem
{
    public override void SetId()
    {
        Id = 16;
    }
}
