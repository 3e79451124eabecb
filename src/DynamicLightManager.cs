/*
 * Passes light level and colour on to WelkienLighting; these methods leave the two public flags
 * untouched.
 */
using UnityEngine;

public static class DynamicLightManager
{
    public static bool noLightSim;
    public static bool disableHeadTest;

    public static void SetLight(float level)
    {
        WelkienLighting.SetLightLevel(level);
    }

    public static void SetColor(Color color)
    {
        WelkienLighting.SetLightColor(color);
    }
}
