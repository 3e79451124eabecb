/*
 * Sets Id to 10, the same Id Spade_Wood_Data reports.
 */
using UnityEngine;

public class Spade_Wood : ThingItem
{
    public override void SetId()
    {
        Id = 10;
    }
}
