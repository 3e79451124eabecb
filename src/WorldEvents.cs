/*
 * Registers handlers for packets 7 and 9. Each reads x, y and z as Int32 and then a UInt16 block
 * id, in that order, and applies them as a remote block edit or toggle.
 */
using BlitzBit;
using Qublock.Core;

/* World event handler, called from TCP events */

public static class WorldEvents {
    public static void Setup() {
        Network.tcpClient.AddPacket(7, (e) => {
            BlitPacket p = new BlitPacket(e);
            // Exceptions from reading or applying the packet are caught and ignored, so that
            // packet is dropped.
            try {
                World.EditBlockRemote(p.GetInt32(), p.GetInt32(), p.GetInt32(), p.GetUInt16());
            }
            catch {

            }
        });

        Network.tcpClient.AddPacket(9, (e) => {
            BlitPacket p = new BlitPacket(e);
            try {
                World.ToggleBlockRemote(p.GetInt32(), p.GetInt32(), p.GetInt32(), p.GetUInt16());
            }
            catch {

            }
        });
    }
}
