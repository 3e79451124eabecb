/*
 * Defines a non-solid glass block that is drawn through the dedicated glass mesher with its own
 * Id, and that yields null when collected.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Glass : BlockData {
    public override ushort Id => 41;

    public override string Name => "Glass";

    public override string Description => "See through!";

    public override BlockType Type => BlockType.Stone;

    public override SoundType Sound => SoundType.Stone;

    public override bool Erodable => false;

    public override bool Flamable => false;

    public override bool Solid => false;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override bool Extendable => true;

    public override float Strength => 0.5f;

    /// <summary>
    /// All six pairs point at the same tile, 3,5, which GlassPane also uses as its base set.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 3, PX_Y = 5, NX_X = 3, NX_Y = 5, PY_X = 3, PY_Y = 5, NY_X = 3, NY_Y = 5, PZ_X = 3, PZ_Y = 5, NZ_X = 3, NZ_Y = 5
    };

    /// <summary>
    /// Unlike the cross helpers, the glass mesher also receives this block's Id along with the
    /// position and tiles.
    /// </summary>
    public override void Draw(Chunk chunk, int x, int y, int z) => BaseMeshing.Glass(chunk, x, y, z, UVSet, Id);

    /// <summary>
    /// Returns null rather than an item, unlike FurnaceOn, which returns a BlockItem.
    /// </summary>
    public override ItemBase CollectResult() {
        return null;
    }
}
