/*
 * Sets Id to 3, the same Id Axe_Gold_Data reports.
 */
using UnityEngine;

public class Axe_Gold : ThingItem
{
    public override void SetId()
    {
        Id = 3;
    }
}
