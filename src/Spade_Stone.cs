/*
 * Sets Id to 14, the same Id Spade_Stone_Data reports.
 */
using UnityEngine;

public class Spade_Stone : ThingItem
{
    public override void SetId()
    {
        Id = 14;
    }
}
