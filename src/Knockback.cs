/*
 * Adds each applied force into one static vector, forceCache, which keeps the running total.
 */
using UnityEngine;

public class Knockback
{
    public static Vector3 forceCache;

    public static void Apply(Vector3 force)
    {
        forceCache += force;
    }
}
