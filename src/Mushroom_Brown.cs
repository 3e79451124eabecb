/*
 * Defines a brown mushroom as a non-solid, zero-strength plant block drawn with the cross meshers,
 * like the two flower blocks but with its own tile.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Mushroom_Brown : BlockData {
    public override ushort Id => 24;

    public override string Name => "Mushroom_Brown Block";

    public override BlockType Type => BlockType.Soil;

    public override SoundType Sound => SoundType.Grass;

    public override bool Erodable => false;

    public override bool Flamable => false;

    public override bool Solid => false;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => true;

    public override bool Extendable => false;

    public override float Strength => 0f;

    /// <summary>
    /// The side pairs share tile 2,7, and PY and NY stay at 0,0 as in the flowers.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 2, PX_Y = 7, NX_X = 2, NX_Y = 7, PY_X = 0, PY_Y = 0, NY_X = 0, NY_Y = 0, PZ_X = 2, PZ_Y = 7, NZ_X = 2, NZ_Y = 7
    };

    /// <summary>
    /// Chunk drawing and single-voxel drawing both go through Cross with the same UVSet.
    /// </summary>
    public override void Draw(Chunk chunk, int x, int y, int z) => BaseMeshing.Cross(chunk, x, y, z, UVSet);

    public override void SingleVoxelDraw(Mesh mesh) => SVBaseMeshing.Cross(mesh, UVSet);
}
