/*
 * Sets Id to 1, the same Id Axe_Stone_Data reports.
 */
using UnityEngine;

public class Axe_Stone : ThingItem
{
    public override void SetId()
    {
        Id = 1;
    }
}
