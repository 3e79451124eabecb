/*
 * Sends a key followed by its byte payload to the server as TCP packet 0x29.
 */
using BlitzBit;

public static class MetaDataSetter
{
    public static void SetMetaData(string metaDataKey, byte[] data)
    {
        BlitPacket packet = new BlitPacket();
        packet.Append(metaDataKey);
        packet.Append(data);
        Network.tcpClient.Send(0x29, packet.ToArray());
    }
}
