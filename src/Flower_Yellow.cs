/*
 * Defines a non-solid, zero-strength plant block whose meshing goes to the cross helpers, both for
 * the chunk mesh and for a single-voxel mesh.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Flower_Yellow : BlockData {
    public override ushort Id => 22;

    public override string Name => "Dandelion";

    public override string Description => "Dandelions\'re quite odd actually. You see they\'re Yellow but actually absorb all colours into their petals, rejecting only yellow....";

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
    /// Same layout as the blue flower but one row down: the side pairs share tile 0,3, and PY and
    /// NY stay at 0,0.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 0, PX_Y = 3, NX_X = 0, NX_Y = 3, PY_X = 0, PY_Y = 0, NY_X = 0, NY_Y = 0, PZ_X = 0, PZ_Y = 3, NZ_X = 0, NZ_Y = 3
    };

    /// <summary>
    /// Writes into the given chunk at x, y, z; SingleVoxelDraw below builds the lone mesh from the
    /// same UVSet.
    /// </summary>
    public override void Draw(Chunk chunk, int x, int y, int z) => BaseMeshing.Cross(chunk, x, y, z, UVSet);

    public override void SingleVoxelDraw(Mesh mesh) => SVBaseMeshing.Cross(mesh, UVSet);
}
