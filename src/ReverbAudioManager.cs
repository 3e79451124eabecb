using UnityEngine;

/// <summary>
/// Plays a named clip at a position. The engine prints what it plays.
/// </summary>
public static class ReverbAudioManager
{
    public static void Play3D(string name, Vector3 position)
    {
        Play3D(name, position, 0, 1);
    }

    public static void Play3D(string name, Vector3 position, float pitch, float volume)
    {
        Debug.Log("Sound: " + name + " at " + position);
    }
}
