/*
 * Sets Id to 20, the same Id Spade_Gold_Data reports.
 */
using UnityEngine;

public class Spade_Gold : ThingItem
{
    public override void SetId()
    {
        Id = 20;
    }
}
