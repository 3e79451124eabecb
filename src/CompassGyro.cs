/*
 * Maps the player's yaw to one of eight compass names or axis codes.
 */
using UnityEngine;

public static class CompassGyro
{
    private static string[] directions = {"North", "North East","East", "South East","South", "South West", "West", "North West", "North" };

    private static string[] directions_cord = { "PZ", "PZ", "PX", "PX", "NZ", "NZ", "NX", "NX", "PZ" };

    public static string GetFacing()
    {
        // Adding 23 centres each 45-degree sector on its heading. Yaw 100 gives 123 / 45 = 2,
        // which is East. Yaw 350 gives 373 / 45 = 8, the second North entry, which is why both
        // arrays have nine items.
        return directions[((int) PlayerRef.transform.eulerAngles.y + 23) / 45];
    }

    public static string GetFacingCord()
    {
        return directions_cord[((int) PlayerRef.transform.eulerAngles.y + 23) / 45];
    }
}
