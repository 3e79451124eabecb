using UnityEngine;
using BlitzBit;
using Qublock.Core;

/* Handles various things relating to sound */

public static class SoundEvents {

    public static void Setup() {

        /* Play global 3D sound location */
        Network.tcpClient.AddPacket(39, (e) => {
            // Reads the name, then x, y, z, in the order Sound.Play writes them. The position
            // arrives in offset space.
            BlitPacket p = new BlitPacket(e);
            string name = p.GetString();
            Vector3 offset = new Vector3(p.GetSingle(), p.GetSingle(), p.GetSingle());
            ReverbAudioManager.Play3D(name, Qublock.FloatingOrigin.Origin.OffsetToUnity(offset));
        });
    }
}
