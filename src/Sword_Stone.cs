/*
 * Sets Id to 12, the same Id Sword_Stone_Data reports.
 */
using UnityEngine;

public class Sword_Stone : ThingItem
{
    public override void SetId()
    {
        Id = 12;
    }
}
