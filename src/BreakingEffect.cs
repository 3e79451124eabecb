using UnityEngine;

/// <summary>
/// The crack overlay on the block being dug.
/// </summary>
public class BreakingEffect : MonoBehaviour
{
    /// <summary>
    /// The remaining dig time, from 1 down to 0.
    /// </summary>
    public float frame;

    public void SetPos(Vector3 pos, Vector3 normal)
    {
        transform.position = pos;
    }

    public void SetFrame(float f)
    {
        frame = f;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
