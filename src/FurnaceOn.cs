/*
 * Defines the lit furnace block. An interaction sends the same coordinate packet as Furnace, and
 * breaking it gives back a furnace item instead of itself.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class FurnaceOn : BlockData {
    public override ushort Id => 10;

    public override string Name => "FurnaceOn Block";

    public override BlockType Type => BlockType.Stone;

    public override SoundType Sound => SoundType.Stone;

    public override bool Erodable => false;

    public override bool Flamable => false;

    public override bool Solid => true;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override bool Extendable => false;

    /// <summary>
    /// Matches Furnace except for the side tile, which is 3,4 here instead of 2,4.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 3, PX_Y = 4, NX_X = 3, NX_Y = 4, PY_X = 0, PY_Y = 0, NY_X = 1, NY_Y = 2, PZ_X = 3, PZ_Y = 4, NZ_X = 3, NZ_Y = 4
    };

    /// <summary>
    /// The packet layout of x, y, z and message id 30 must stay in step with Furnace.Interactable.
    /// </summary>
    public override bool Interactable(int x, int y, int z, ushort placingBlockId) {
        BlitzBit.BlitPacket p = new BlitzBit.BlitPacket();
        p.Append(x);
        p.Append(y);
        p.Append(z);

        Network.tcpClient.Send(30, p.ToArray());

        return true;
    }

    public override ItemBase CollectResult() {
        // Builds the item from Items.FURNACE cast to ushort, with amount 1.
        return new BlockItem((ushort)Items.FURNACE, 1);
    }
}
