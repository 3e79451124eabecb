/*
 * Keeps a static reference to the last WelkienLighting to wake, so the static setters can write
 * light level and colour into its fields and its sky Light. Calling them before any Awake has run
 * throws, since instance is still null.
 */
using UnityEngine;
public class WelkienLighting : MonoBehaviour
{
    public static WelkienLighting instance;
    public Light skyLight;

    public float ambientLevel;
    public Color ambientColor;

    private void Awake()
    {
        instance = this;
    }

    public static void SetLightLevel(float level)
    {
        instance.ambientLevel = level;
        instance.skyLight.intensity = level;
        // The level also becomes the scene-wide ambient intensity.
        RenderSettings.ambientIntensity = level;
    }
    public static void SetLightColor(Color color)
    {
        instance.ambientColor = color;
        instance.skyLight.color = color;
    }
}
