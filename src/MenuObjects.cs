/// <summary>
/// Holds the pause menu; it starts as an OcularMenu with no panel.
/// </summary>
public static class MenuObjects
{
    public static OcularMenu PauseMenu = new OcularMenu();
}
