/*
 * Shows a sign's saved mount and text. Start loads the metadata stored under sgn plus the block's
 * x, y and z with no decimals, joined by o. Render reads it in order: a kind string first, then
 * the text for a wall sign, or a float yaw and then the text for a standing sign.
 */
using System.Text;
using Qublock;
using FloatingOrigin = Qublock.FloatingOrigin;
using TMPro;
using UnityEngine;

public class SignEntity : EntityBlockBehaviour
{
    public Transform wallSignTransform;
    public Transform standingSignTransform;
    public TextMeshPro wallContent;
    public TextMeshPro standingContent;

    public void Start()
    {
        var pos = FloatingOrigin.Origin.UnityToOffset(transform.position);
        // The key follows the door's dr scheme; for example (12, 64, -3) gives sgn12o64o-3.
        MetaDataFetcher.FetchMetaData("sgn" + pos.x.ToString("0") + "o" + pos.y.ToString("0") + "o" + pos.z.ToString("0"),
            e 
            => {
                Render(e);
                }
            );
    }

    void Render(byte[] data)
    {
        var builder = new BufferSharp.BufferBuilder(data);
        // Reads have to follow the order the data was written in; this first string picks the
        // mount.
        var str = builder.GetString();
        // Any other kind activates neither sign and sets no text.
        switch (str)
        {
            case "NX":
                wallSignTransform.gameObject.SetActive(true);
                // Wall signs sit 0.47 from the centre toward the side the kind names, each with
                // its own yaw.
                wallSignTransform.position = new Vector3(-0.47f, 0f, 0f) + transform.position; wallSignTransform.eulerAngles = new Vector3(-90f, 0f, 0f);
                wallContent.text = builder.GetString();
                break;
            case "PX":
                wallSignTransform.gameObject.SetActive(true);
                wallSignTransform.position = new Vector3(0.47f, 0f, 0f) + transform.position; wallSignTransform.eulerAngles = new Vector3(-90f, 180f, 0f);
                wallContent.text = builder.GetString();
                break;


            case "NZ":
                wallSignTransform.gameObject.SetActive(true);
                // 270-360 is a yaw of -90 degrees.
                wallSignTransform.position = new Vector3(0f, 0f, -0.47f) + transform.position; wallSignTransform.eulerAngles = new Vector3(-90f, 270-360f, 0f);
                wallContent.text = builder.GetString();
                break;
            case "PZ":
                wallSignTransform.gameObject.SetActive(true);
                wallSignTransform.position = new Vector3(0f, 0f, 0.47f) + transform.position; wallSignTransform.eulerAngles = new Vector3(-90f, 90f, 0f);
                wallContent.text = builder.GetString();
                break;
            case "S":
                standingSignTransform.gameObject.SetActive(true);
                // Standing signs keep their position and take their yaw from the data, so the
                // float must come before the text.
                standingSignTransform.eulerAngles = new Vector3(-90f, builder.GetSingle(), 0f);
                standingContent.text = builder.GetString();
                break;
        }
        
    }
}
