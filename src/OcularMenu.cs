using UnityEngine;

/// <summary>
/// A menu is a panel object. A new OcularMenu has none, so showing it shows no menu.
/// </summary>
public class OcularMenu
{
    public GameObject panel;
}
