using UnityEngine;

public static class MusicController
{
    /// <summary>
    /// The main menu's music source, when the scene has one.
    /// </summary>
    public static AudioSource menuMusic;

    public static void KillMenuMusic()
    {
        if (menuMusic != null) Object.Destroy(menuMusic.gameObject);
    }
}
