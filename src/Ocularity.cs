/// <summary>
/// The menu switcher: showing a menu hides the one shown before.
/// </summary>
public static class Ocularity
{
    static OcularMenu shown;

    public static void ShowMenu(OcularMenu menu)
    {
        if (shown != null && shown.panel != null) shown.panel.SetActive(false);
        shown = menu;
        if (menu.panel != null) menu.panel.SetActive(true);
    }
}
