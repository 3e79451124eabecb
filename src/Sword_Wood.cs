/*
 * Sets Id to 11, the same Id Sword_Wood_Data reports.
 */
using UnityEngine;


public class Sword_Wood : ThingItem

{
    public override void SetId()
    {
        Id = 11;
    }
}
