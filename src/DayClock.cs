/*
 * Advances the shared in-game clock locally and resyncs it with the server. Tick adds 0.05 to
 * Epoch.Day every 0.05 s and wraps it at 1440. Update requests the time every 30 s, and the
 * handler registered by Setup overwrites Epoch.Day and DayCount.
 */
using UnityEngine;

public class DayClock : MonoBehaviour
{
    public static DayClock instance;

    /// <summary>
    /// Starts at 1, so the first time request goes out about one second after start.
    /// </summary>
    float syncTimer = 1;

    public WelkienHeadTest welkienHT;

    private void Awake()
    {
        instance = this;
    }

    public void Setup()
    {
        Network.tcpClient.AddPacket(Packet.TimeSet, delegate (byte[] message)
        {
            BlitzBit.BlitPacket packet = new BlitzBit.BlitPacket(message);
            // Reads a single and then an int32, the order the TimeSet payload must have.
            Epoch.Day = packet.GetSingle();
            Epoch.DayCount = packet.GetInt32();
        });
    }

    private void Start()
    {
        InvokeRepeating("Tick", 1, 0.05f);
    }

    private void Update()
    {
        if (syncTimer < 0)
        {
            syncTimer = 30;
            Network.tcpClient.Send(Packet.TimeGet, new byte[] { 1 });
        }
        else
        {
            syncTimer -= Time.deltaTime;
        }
    }

    void Tick()
    {
        Epoch.Day += 0.05f;
        if (Epoch.Day >= 1440)
        {
            // Wrapping resets only Day; DayCount changes only through TimeSet.
            Epoch.Day = 0;
        }
        // Converts Day to hours; for example, Day 720 gives 12.
        welkienHT.time = (Epoch.Day / 1440) * 24;
    }
}
