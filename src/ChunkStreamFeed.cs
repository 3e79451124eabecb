/*
 * Clears the chunk fetch cache at start; then, while the network is running, sends one queued
 * chunk location per frame as packet 5 carrying X, Y and Z.
 */
using UnityEngine;
using BlitzBit;
using Qublock.ChunkLoading;

public class ChunkStreamFeed : MonoBehaviour {
    
    void Start() {
        ChunkFetcher.ClearCache();
    }

    void Update() {
        if (!Network.Running) {
            return;
        }
        if (ChunkFetcher.FetchQueueCount() != 0) {
            Qublock.Data.Storage.Structures.ChunkLoc l = ChunkFetcher.PopFetchQueue();
            BlitPacket p = new BlitPacket();
            p.Append(l.X);
            p.Append(l.Y);
            p.Append(l.Z);
            Network.tcpClient.Send(5, p.ToArray());
        }
    }
}
