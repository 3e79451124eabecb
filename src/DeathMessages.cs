/// <summary>
/// Holds a fixed list of death-message endings and returns one at random; the caller puts the
/// player's name in front of it.
/// </summary>
public static class DeathMessages
{
    public static string[] deathMessages = new string[]
    {
        "perished.",
        "has perished.",
        "is perished.",
        "died.",
        "is died.",
        "is defeated.",
        "is dead now.",
        "succumb death.",
        "expired.",
        "relinquished life.",
        "relinquished life, and is now dead.",
        "is deceased.",
        "met their demise.",
        "was wasted.",
        "got wasted.",
        "got rekt.",
        "burnt out.",
        "was extinguished.",
        "was vanquished.",
        "is back at Spawn.",
        "gave in.",
        "went back to Spawn.",
        "is no more."
    };

    public static string GetMessage()
    {
        // The int overload of Random.Range excludes its upper bound, so the index runs from 0 to
        // Length - 1.
        return deathMessages[UnityEngine.Random.Range(0, deathMessages.Length)];
    }
}
