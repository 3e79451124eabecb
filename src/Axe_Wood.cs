/*
 * Sets Id to 0, the same Id Axe_Wood_Data reports.
 */
using UnityEngine;

public class Axe_Wood : ThingItem
{
    public override void SetId()
    {
        Id = 0;
    }
}
