/*
 * F1 toggles the listed UI objects. lhide holds the last applied state, so the objects and
 * Config.Runtime.Values.HideUI change only on a new toggle.
 */
using UnityEngine;

public class HideUIToggle : MonoBehaviour
{
    public GameObject[] objectsToToggle;

    private bool hide;
    private bool lhide;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.F1)) hide = !hide;
        if (lhide == hide) return;
        lhide = hide;

        foreach (GameObject o in objectsToToggle)
        {
            o.SetActive(!hide);
        }

        Config.Runtime.Values.HideUI = hide;
    }
}
