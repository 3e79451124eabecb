/*
 * Defines the unlit furnace block, which forwards an interaction to the network. The block's
 * coordinates are packed into a BlitzBit packet and sent over the shared TCP client, and no local
 * state is changed.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Furnace : BlockData {
    public override ushort Id => 9;

    public override string Name => "Furnace";

    public override string Description => "Originally designed to cook Pizza in real life, the Developers soon realised that you can\'t cook Pizza in a Computer-Program. To prevent the Furnace becoming obsolete, they implemented the rest of the Game..";

    public override BlockType Type => BlockType.Stone;

    public override SoundType Sound => SoundType.Stone;

    public override bool Erodable => false;

    public override bool Flamable => false;

    public override bool Solid => true;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override bool Extendable => false;

    /// <summary>
    /// The side pairs share tile 2,4, PY is 0,0, and NY uses tile 1,2.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 2, PX_Y = 4, NX_X = 2, NX_Y = 4, PY_X = 0, PY_Y = 0, NY_X = 1, NY_Y = 2, PZ_X = 2, PZ_Y = 4, NZ_X = 2, NZ_Y = 4
    };

    public override bool Interactable(int x, int y, int z, ushort placingBlockId) {
        // Appends x, then y, then z, so whatever handles message 30 must read the three ints in
        // that same order.
        BlitzBit.BlitPacket blitPacket = new BlitzBit.BlitPacket();
        blitPacket.Append(x);
        blitPacket.Append(y);
        blitPacket.Append(z);

        // 30 is the message id given to Send; FurnaceOn sends an identical packet under the same
        // id.
        Network.tcpClient.Send(30, blitPacket.ToArray());

        return true;
    }
}
