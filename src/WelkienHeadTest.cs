/*
 * Drives the sky from a time of day between 0 and 24 and from this object's rotation. Each colour
 * getter divides time by 24 to pick a point on its gradient. When the angle or the time has
 * changed since the last pass, Update pushes new colours to Welkien, turns the axis object, sets
 * the light level and colour, and toggles the stars and the day flag. Start sets time to 6 and
 * prepares Welkien before the first Update.
 */
using UnityEngine;

public class WelkienHeadTest : MonoBehaviour
{
    public float time;

    public Gradient skyBand;
    public Gradient groundBand;
    public Gradient groundBandSet;

    public Transform axisObject;

    public GameObject starObject;

    public float maxLight;
    public float minLight;

    public Gradient lightColorBand;
    public Gradient lightLevelBand;

    private Welkien welkien;

    Color skyColor { get { return skyBand.Evaluate(time / 24); } }
    Color groundColor { get { return groundBand.Evaluate(time / 24); } }
    Color groundSetColor { get { return groundBandSet.Evaluate(time / 24); } }
    Color lightColor { get { return lightColorBand.Evaluate(time / 24); } }
    /// <summary>
    /// The gradient's red channel chooses the point between minLight and maxLight.
    /// </summary>
    float lightLevel { get { return Mathf.Lerp(minLight, maxLight, lightLevelBand.Evaluate(time / 24).r); } }

    private void Awake()
    {
        // Start and Update call into the Welkien found here.
        welkien = FindObjectOfType<Welkien>();
    }

    private float angleCache;
    private float timeCache;

    private void Start()
    {
        time = 6;
        // Setup has to come before Render, which writes colours into the mesh that Setup creates.
        welkien.Setup();
        welkien.Render();
    }
    bool disableCached;
    private void Update()
    {
        if (DynamicLightManager.disableHeadTest)
        {
            if (!disableCached)
                axisObject.eulerAngles = new Vector3(90, 0, 0);
            // No angle matches -1, so the sky is redrawn once the flag is off again.
            angleCache = -1;
            return;
        }
        // The rotation angle is scaled to 0..1: upright gives 0, and 90 degrees gives 0.5, which
        // blends ground halfway between groundBandSet and groundBand.
        float angle = Quaternion.Angle(Quaternion.identity, transform.rotation) / 180f;

        if(angleCache != angle || timeCache != time)
        {
            angleCache = angle;
            timeCache = time;

            welkien.sky = skyColor;
            welkien.ground = Color.Lerp(groundSetColor, groundColor, angle);
            welkien.Render();
            
            // One full day is one turn of the axis: time 6 gives 90 degrees, and time 18 gives
            // 270.
            axisObject.eulerAngles = new Vector3(time / 24 * 360, 0, 0);

            DynamicLightManager.SetLight(lightLevel);
            DynamicLightManager.SetColor(lightColor);

            // From time 12 onwards the stars show and IsDay is false.
            starObject.SetActive(time >= 12);
            Config.Runtime.Values.IsDay = time < 12;
        }
    }
}
