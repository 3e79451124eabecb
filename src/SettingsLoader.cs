/*
 * Applies stored settings to the scene: field of view, frame cap, render distance, fog, clouds,
 * light and shadow quality, the light simulation limit and the sun's placement. GameInitializer
 * calls LoadSettings at game start, and it runs again through the static OnChange while this
 * instance is still in the scene. Each value is read with Settings.Get and a default, then cast to
 * the type the engine field needs.
 */
using UnityEngine;

public class SettingsLoader : MonoBehaviour
{
    public static SettingsLoader instance;

    private bool activeInScene;

    public GameObject cloudObject;
    
    public Transform welkienAxis;
    public Light sunLight;

    private void Awake()
    {
        instance = this;
        activeInScene = true;
    }

    private void OnDestroy()
    {
        // Once this is false, a leftover instance reference no longer reloads settings through
        // OnChange.
        activeInScene = false;
    }

    public void _OnChange()
    {
        if (!activeInScene) return;
        LoadSettings();
    }

    public static void OnChange()
    {
        if (instance == null) return;
        instance._OnChange();
    }

    public void LoadSettings()
    {
        FindObjectOfType<FirstPersonPlayerController>().SetFieldOfView((float)Settings.Get("Camera FOV", 70f));

        Application.targetFrameRate = (int)Settings.Get("Max FPS", 500);

        CubicChunkLoader loader = FindObjectOfType<CubicChunkLoader>();
        // Chunk positions are rebuilt only when the render distance actually changes.
        if (loader.renderDistance != (int)Settings.Get("Render Distance", Config.Prefix.DefaultRenderDistance))
        {
            loader.renderDistance = (int)Settings.Get("Render Distance", Config.Prefix.DefaultRenderDistance);
            loader.GenerateChunkPositions();
        }

        if ((bool)Settings.Get("Use Fog", true))
        {
            RenderSettings.fog = true;
            int rd = (int)Settings.Get("Render Distance", Config.Prefix.DefaultRenderDistance);
            // Fog scales with render distance, so a distance of 8 gives start 40 and end 80.
            RenderSettings.fogEndDistance = rd * 10;
            RenderSettings.fogStartDistance = rd * 5;
        }
        else RenderSettings.fog = false;

        cloudObject.SetActive((bool)Settings.Get("Use Clouds", true));

        QualitySettings.pixelLightCount = (int)Settings.Get("Light Quality", 4);
        QualitySettings.shadowDistance = (int)Settings.Get("Shadow Distance", 0);

        DynamicLightSimulation.instance.lightMax = (int)Settings.Get("Max Light Sim", 10);

        // Modes 0 and 1 detach the sun and point it straight down from (0, 3, 0), without and with
        // soft shadows. Mode 2 parents the sun to welkienAxis, moves it 3 up and tilts it 4
        // degrees about z, so it turns with that axis. Any other value leaves the sun as it is.
        switch ((int)Settings.Get("Sun Shadows", Config.Prefix.DefaultSunShadows))
        {
            case 0:
                sunLight.shadows = LightShadows.None;
                sunLight.gameObject.transform.parent = null;

                sunLight.gameObject.transform.position = new Vector3(0, 3, 0);
                sunLight.gameObject.transform.eulerAngles = new Vector3(90, 0, 0);
                sunLight.gameObject.transform.localScale = Vector3.one;
                break;
            case 1:
                sunLight.shadows = LightShadows.Soft;
                sunLight.gameObject.transform.parent = null;

                sunLight.gameObject.transform.position = new Vector3(0, 3, 0);
                sunLight.gameObject.transform.eulerAngles = new Vector3(90, 0, 0);
                sunLight.gameObject.transform.localScale = Vector3.one;
                break;
            case 2:
                sunLight.shadows = LightShadows.Soft;
                sunLight.gameObject.transform.parent = welkienAxis;

                sunLight.gameObject.transform.position = welkienAxis.position;
                sunLight.gameObject.transform.rotation = welkienAxis.rotation;
                sunLight.gameObject.transform.Translate(new Vector3(0, 3, 0));
                sunLight.gameObject.transform.Rotate(new Vector3(0, 0, 4));
                sunLight.gameObject.transform.localScale = Vector3.one;
                break;
        }

        // Values outside 0 to 3 leave the shadow resolution unchanged.
        switch ((int)Settings.Get("Shadow Quality", Config.Prefix.DefaultShadowQuality))
        {
            case 0:
                QualitySettings.shadowResolution = ShadowResolution.Low;
                return;
            case 1:
                QualitySettings.shadowResolution = ShadowResolution.Medium;
                return;
            case 2:
                QualitySettings.shadowResolution = ShadowResolution.High;
                return;
            case 3:
                QualitySettings.shadowResolution = ShadowResolution.VeryHigh;
                return;
        }
    }
}
