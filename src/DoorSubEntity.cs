/*
 * Forwards both kinds of click to the master door, so this part acts as the door.
 */
using UnityEngine;

public class DoorSubEntity : EntityBlockBehaviour
{
    public DoorEntity master;

    public override bool OnLeftClick()
    {
        return master.OnLeftClick();
    }

    public override bool OnRightClick()
    {
        return master.OnRightClick();
    }
}
