/*
 * Sets Id to 15, the same Id Pickaxe_Stone_Data reports.
 */
using UnityEngine;

public class Pickaxe_Stone : ThingItem
{
    public override void SetId()
    {
        Id = 15;
    }
}
