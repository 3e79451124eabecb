/*
 * Sends the local player's position, with the floating-origin offset removed, and the camera's
 * pitch and yaw under the local username. It sends over TCP about every 1.025 seconds if anything
 * changed since the last TCP send, and at once through ForcePosSync. While loading or while the
 * player is hidden, the height is replaced by -32767. The field order matches what PlayerManager
 * reads.
 */
using BlitzBit;
using Qublock.FloatingOrigin;
using UnityEngine;

public class PlayerPosSync : MonoBehaviour
{
    //Sends a UDP update every 25 milliseconds if transform potition changed

    public Transform player;
    public Transform cam;

    /// <summary>
    /// Both timers start at 1, so the first sends wait one second.
    /// </summary>
    float timer = 1f;
    float ensuretimer = 1f;

    /// <summary>
    /// The UDP and TCP senders keep separate caches, so a change already sent by UDP still goes out
    /// over TCP at the next one-second tick.
    /// </summary>
    Vector3 posCache;
    Quaternion rotCache;

    Vector3 bposCache;
    Quaternion brotCache;

    bool hidePlayer => Config.Runtime.Values.Loading || Config.Runtime.Values.HidePlayer;

    void Update()
    {
        timer -= Time.deltaTime;
        if(timer < 0)
            timer = 0.025f;
        else
            return;

        // Exact equality, so any tiny change in position or rotation counts as a change.
        if(posCache == player.position && rotCache == cam.rotation)
            return;

        posCache = player.position;
        rotCache = cam.rotation;

        BlitPacket packet = new BlitPacket();
        packet.Append(Config.Runtime.Values.Username);
        packet.Append(player.position.x - Origin.worldX);
        // The height -32767 is sent in place of the real height.
        packet.Append(hidePlayer ? -32767f : player.position.y - Origin.worldY);
        packet.Append(player.position.z - Origin.worldZ);
        packet.Append(cam.eulerAngles.x); //headpitch
        packet.Append(cam.eulerAngles.y); //headyaw
        Network.udpClient.Send(0, packet.ToArray());
    }

    void LateUpdate()
    {
        ensuretimer -= Time.deltaTime;
        // Reset to 1.025 seconds between TCP checks.
        if(ensuretimer < 0)
            ensuretimer = 1.025f;
        else
            return;

        if(bposCache == player.position && brotCache == cam.rotation)
            return;

        bposCache = player.position;
        brotCache = cam.rotation;

        BlitPacket packet = new BlitPacket();
        packet.Append(Config.Runtime.Values.Username);
        packet.Append(player.position.x - Origin.worldX);
        packet.Append(hidePlayer ? -32767f : player.position.y - Origin.worldY);
        packet.Append(player.position.z - Origin.worldZ);
        packet.Append(cam.eulerAngles.x); //headpitch
        packet.Append(cam.eulerAngles.y); //headyaw
        Network.tcpClient.Send(0, packet.ToArray());
    }

    /// <summary>
    /// Ignores both caches and timers and always sends over TCP.
    /// </summary>
    public void ForcePosSync()
    {
        BlitPacket packet = new BlitPacket();
        packet.Append(Config.Runtime.Values.Username);
        packet.Append(player.position.x - Origin.worldX);
        packet.Append(hidePlayer ? -32767f : player.position.y - Origin.worldY);
        packet.Append(player.position.z - Origin.worldZ);
        packet.Append(cam.eulerAngles.x); //headpitch
        packet.Append(cam.eulerAngles.y); //headyaw
        Network.tcpClient.Send(0, packet.ToArray());
    }
}
