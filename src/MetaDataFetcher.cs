/*
 * Requests metadata by key as TCP packet 0x2A and keeps the callback until RecvMetaData gets the
 * reply for that key.
 */
using System;
using System.Collections.Generic;
using BlitzBit;

public static class MetaDataFetcher
{
    public static Dictionary<string, Action<byte[]>> metaDataCache = new Dictionary<string, Action<byte[]>>();

    public static void FetchMetaData(string metaDataKey, Action<byte[]> callback)
    {
        // While a key is pending, a second request is dropped and its callback is never called.
        if(metaDataCache.ContainsKey(metaDataKey))
            return;

        metaDataCache.Add(metaDataKey, callback);

        BlitPacket packet = new BlitPacket();
        packet.Append(metaDataKey);
        Network.tcpClient.Send(0x2A, packet.ToArray());
    }

    public static void RecvMetaData(string metaDataKey, byte[] data)
    {
        if(!metaDataCache.ContainsKey(metaDataKey))
        {
            return;
        }

        Action<byte[]> targetDelegate = metaDataCache[metaDataKey];
        // The entry is removed before invoking, so the callback may request the same key again.
        metaDataCache.Remove(metaDataKey);
        targetDelegate?.Invoke(data);
    }
}
