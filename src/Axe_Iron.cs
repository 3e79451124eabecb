/*
 * Sets Id to 2, the same Id Axe_Iron_Data reports.
 */
using UnityEngine;

public class Axe_Iron : ThingItem
{
    public override void SetId()
    {
        Id = 2;
    }
}
