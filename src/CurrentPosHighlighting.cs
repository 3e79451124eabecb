/*
 * Each frame snaps two highlight transforms to whole-number positions at this object, offsetting y
 * by minus and plus half a unit before rounding.
 */
using UnityEngine;

public class CurrentPosHighlighting : MonoBehaviour
{
    public Transform lowerHighLight;
    public Transform upperHighLight;

    void Update()
    {
        // Example: y 2.3 gives 2 and 3; at y 1.0 RoundToInt sends 0.5 and 1.5 to even, giving 0
        // and 2.
        lowerHighLight.position = new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y - 0.5f), Mathf.RoundToInt(transform.position.z));
        upperHighLight.position = new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y + 0.5f), Mathf.RoundToInt(transform.position.z));
    }
}
