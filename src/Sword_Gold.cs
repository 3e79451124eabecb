/*
 * Sets Id to 17, the same Id Sword_Gold_Data reports.
 */
using UnityEngine;

public class Sword_Gold : ThingItem
{
    public override void SetId()
    {
        Id = 17;
    }
}
