using UnityEngine;

/// <summary>
/// Knows the light sources of the scene: the point lights of torches and held items.
/// </summary>
public class DynamicLightSimulation : MonoBehaviour
{
    public static DynamicLightSimulation instance;

    public int lightMax = 10;

    private void Awake()
    {
        instance = this;
    }

    public float DistanceFromLight(Vector3 position)
    {
        float nearest = float.PositiveInfinity;
        foreach (Light light in FindObjectsOfType<Light>())
        {
            if (!light.enabled || light.type != LightType.Point) continue;
            nearest = Mathf.Min(nearest, (light.transform.position - position).magnitude);
        }
        return nearest;
    }
}
