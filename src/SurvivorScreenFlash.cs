/*
 * Flash sets the overlay's alpha to startThickness, and it then drops by one per second until the
 * timer goes below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class SurvivorScreenFlash : MonoBehaviour
{
    public static SurvivorScreenFlash instance;

    void Awake()
    {
        instance = this;
    }

    Image image;

    public float startThickness;
    public Color startColor;

    void Start()
    {
        image = GetComponent<Image>();
    }

    float flashTimer;
    public void Flash()
    {
        // With startThickness 0.5, the overlay fades out in about half a second.
        flashTimer = startThickness;
        UpdateColor();
    }

    void Update()
    {
        // Once below zero the color is left as last set, slightly negative alpha included.
        if(flashTimer < 0)
            return;

        flashTimer -= Time.deltaTime;

        UpdateColor();
    }

    void UpdateColor()
    {
        image.color = new Color(startColor.r, startColor.g, startColor.b, flashTimer);
    }
}
