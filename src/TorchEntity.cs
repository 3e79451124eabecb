/*
 * Places a torch's model, its first child, against a neighbouring block when the torch starts, or
 * stands it upright when no neighbour is found.
 */
using Qublock;
using FloatingOrigin = Qublock.FloatingOrigin;
using Core = Qublock.Core;
using UnityEngine;

public class TorchEntity : MonoBehaviour
{
    public void Start()
    {
        var torch = this.transform.GetChild(0);
        // Rounded Unity position minus the world origin gives the grid cell that indexes
        // Core.World.data.
        int x = Mathf.RoundToInt(this.transform.position.x) - FloatingOrigin.Origin.worldX;
        int y = Mathf.RoundToInt(this.transform.position.y) - FloatingOrigin.Origin.worldY;
        int z = Mathf.RoundToInt(this.transform.position.z) - FloatingOrigin.Origin.worldZ;

        // Neighbours are tried in the order -x, +x, +z, -z, and the first non-zero block wins. The
        // model moves 0.4 toward that block and tilts.
        if (Core.World.data[x-1, y, z] != 0)
        {
            torch.position = new Vector3(-0.4f, 0f, 0f) + this.transform.position;
            torch.rotation = Quaternion.Euler(-75f, 90f, -90f);
        }
        else if (Core.World.data[x + 1, y, z] != 0)
        {
            torch.position = new Vector3(0.4f, 0f, 0f) + this.transform.position;
            torch.rotation = Quaternion.Euler(-75f, -90f, 90f);
        }
        else if (Core.World.data[x, y, z+1] != 0)
        {
            torch.position = new Vector3(0f, 0f, 0.4f) + this.transform.position;
            torch.rotation = Quaternion.Euler(-75f, -180f, 180f);
        }
        else if (Core.World.data[x, y, z - 1] != 0)
        {
            torch.position = new Vector3(0f, 0f, -0.4f) + this.transform.position;
            torch.rotation = Quaternion.Euler(-105f, -180f, 180f);
        }
        else
        {
            // With no side neighbour, the torch stands upright, 0.15 below the centre.
            torch.position = new Vector3(0f, -0.15f, 0f) + this.transform.position;
            torch.rotation = Quaternion.Euler(-90f, 0f, 0f);
        }
       
    }
}
