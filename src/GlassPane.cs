/*
 * Defines a slim glass pane drawn by the pane mesher. Chunk meshing receives three tile sets, the
 * base set plus the static vert and hori sets, along with the block's Id, while the single-voxel
 * mesh receives only the base set. Collecting the pane yields null.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class GlassPane : BlockData {
    public override ushort Id => 42;

    public override string Name => "Glass Pane";

    public override string Description => "Slim and See through!";

    public override BlockType Type => BlockType.Stone;

    public override SoundType Sound => SoundType.Stone;

    public override bool Erodable => true;

    public override bool Flamable => false;

    public override bool Solid => false;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override bool Extendable => true;

    public override float Strength => 0.5f;

    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 3, PX_Y = 5, NX_X = 3, NX_Y = 5, PY_X = 3, PY_Y = 5, NY_X = 3, NY_Y = 5, PZ_X = 3, PZ_Y = 5, NZ_X = 3, NZ_Y = 5
    };
    /// <summary>
    /// Static, so Draw can read it without going through an instance; each read builds a new set
    /// with every pair at 3,6.
    /// </summary>
    public static MeshUVSet UVSet_vert => new MeshUVSet {
        PX_X = 3, PX_Y = 6, NX_X = 3, NX_Y = 6, PY_X = 3, PY_Y = 6, NY_X = 3, NY_Y = 6, PZ_X = 3, PZ_Y = 6, NZ_X = 3, NZ_Y = 6
    };
    public static MeshUVSet UVSet_hori => new MeshUVSet {
        PX_X = 3, PX_Y = 7, NX_X = 3, NX_Y = 7, PY_X = 3, PY_Y = 7, NY_X = 3, NY_Y = 7, PZ_X = 3, PZ_Y = 7, NZ_X = 3, NZ_Y = 7
    };

    /// <summary>
    /// The arguments go base, vert, hori, then Id; swapping the two static sets would swap their
    /// tiles in the chunk mesh.
    /// </summary>
    public override void Draw(Chunk chunk, int x, int y, int z) => BaseMeshing.Pane(chunk, x, y, z, UVSet, UVSet_vert, UVSet_hori, Id);

    /// <summary>
    /// Only the base set reaches the single-voxel mesh, so the vert and hori tiles never appear in
    /// it.
    /// </summary>
    public override void SingleVoxelDraw(Mesh mesh) => SVBaseMeshing.Pane(mesh, UVSet);

    public override ItemBase CollectResult() {
        return null;
    }
}
