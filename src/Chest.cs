/*
 * Declares the Chest block, a solid wooden BlockData. Its Interactable override turns a use of the
 * block into an OpenChest request sent over TCP, plus a local sound at the same spot.
 */
using BlitzBit;
using Qublock.Meshing;

public class Chest : BlockData
{
    public override ushort Id => 7;
    public override string Name => "Chest";
    public override string Description => "This is a Chest. There are depending on circumstance either few or many like it. Some may be buried deep, others on sandy shore-lines. However most of them are probably filled with Cobblestone and Dirt.";
    public override BlockType Type => BlockType.Wood;
    public override SoundType Sound => SoundType.Wood;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => false;

    public override float Strength => 3f;
    public override bool IsFuel => true;
    public override float FuelStrength => 0f;

    /// <summary>
    /// The PY and NY pairs use (0, 5) while the other four use (0, 4), so those two faces get a
    /// different tile from the rest.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 0,
        PX_Y = 4,
        NX_X = 0,
        NX_Y = 4,
        PY_X = 0,
        PY_Y = 5,
        NY_X = 0,
        NY_Y = 5,
        PZ_X = 0,
        PZ_Y = 4,
        NZ_X = 0,
        NZ_Y = 4,
    };
    /// <summary>
    /// Ignores placingBlockId and always reports the interaction as handled.
    /// </summary>
    public override bool Interactable(int x, int y, int z, ushort placingBlockId)
    {
        // Coordinates are appended in x, y, z order, and whatever reads the OpenChest packet has
        // to take them back in that same order.
        BlitPacket p = new BlitPacket(); p.Append(x); p.Append(y); p.Append(z);
        Network.tcpClient.Send((int)ClientPackets.OpenChest, p.ToArray());

        // The sound plays locally right away, without waiting for any reply to the packet.
        Audio.Play("chest_open", x,y,z);
        return true;
    }
}
