/*
 * Sets Id to 19, the same Id Spade_Iron_Data reports.
 */
using UnityEngine;

public class Spade_Iron : ThingItem
{
    public override void SetId()
    {
        Id = 19;
    }
}
