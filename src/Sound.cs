using UnityEngine;
using BlitzBit;
using Qublock.FloatingOrigin;

/* Play functions, sent through the server instead of the native ReverbAudioManager */

public static class Sound {

    /* Format: Sound name, x y z location */
    public static void Play(string name, float x, float y, float z) {
        // This overload sends x, y, z unchanged, so callers must pass offset-space coordinates.
        BlitPacket p = new BlitPacket();
        p.Append(name);
        p.Append(x);
        p.Append(y);
        p.Append(z);
        Network.tcpClient.Send(38, p.ToArray());
    }

    public static void Play(string name, Vector3 location) {
        // Converted out of Unity space, and receivers map it back with OffsetToUnity.
        location = Origin.UnityToOffset(location);
        BlitPacket p = new BlitPacket();
        p.Append(name);
        p.Append(location.x);
        p.Append(location.y);
        p.Append(location.z);
        Network.tcpClient.Send(38, p.ToArray());
    }

    /// <summary>
    /// Plays only on this client and sends nothing.
    /// </summary>
    public static void PlayLocal(string name, Vector3 location) {
        ReverbAudioManager.Play3D(name, location);              /* Native function */
    }
}

/// <summary>
/// Every call here, PlayLocal included, goes through Sound.Play to the server.
/// </summary>
public static class Audio {
    /* Redirect native sound class to Sound class */
    public static void Play(string name, float x, float y, float z) {
        Sound.Play(name, x, y, z);
    }

    public static void Play(string name, Vector3 location) {
        Sound.Play(name, location);
    }

    public static void PlayLocal(string name, Vector3 location) {
        Sound.Play(name, location);
    }
}
