/// <summary>
/// The world clock: Day runs from 0 to 1440 (one unit a real second), DayCount counts the days.
/// </summary>
public static class Epoch
{
    public static float Day;
    public static int DayCount;
}
