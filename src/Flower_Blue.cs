/*
 * Defines a non-solid plant block with zero strength. It is drawn with the cross-shaped mesh
 * helpers rather than a full cube, both in the chunk mesh and in a standalone single-voxel mesh.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Flower_Blue : BlockData {
    public override ushort Id => 21;

    public override string Name => "Finglish Rose";

    public override string Description => "Although named after and found on an Alien Planet, they can actually be found here too. Soldiers of time, growing infinitely across the many worlds of Migblock.. Perhaps they\'re the true rulers of this land?";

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
    /// The four side pairs share tile 0,2, while PY and NY are left at 0,0.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 0, PX_Y = 2, NX_X = 0, NX_Y = 2, PY_X = 0, PY_Y = 0, NY_X = 0, NY_Y = 0, PZ_X = 0, PZ_Y = 2, NZ_X = 0, NZ_Y = 2
    };

    public override void Draw(Chunk chunk, int x, int y, int z) => BaseMeshing.Cross(chunk, x, y, z, UVSet);

    /// <summary>
    /// Passes the same UVSet that Draw uses, so the placed block and its standalone mesh take the
    /// same tiles.
    /// </summary>
    public override void SingleVoxelDraw(Mesh mesh) => SVBaseMeshing.Cross(mesh, UVSet);
}
