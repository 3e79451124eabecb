/// <summary>
/// The local player's skin: the render data that the join sends to the other players.
/// </summary>
public static class Skindex
{
    public static string renderData = "";

    public static void Setup()
    {
        renderData = (string)Settings.Get("Skin", "");
    }
}
