/*
 * Defines iron bars as a pane-style block that follows GlassPane's meshing path with different
 * tiles. Its Strength is 5, against the pane's 0.5, and it does not override CollectResult.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Iron_Bars : BlockData {
    public override ushort Id => 44;

    public override string Name => "Iron Bars";

    public override string Description => "Sort of like a Pole.. but.. not really at all..";

    public override BlockType Type => BlockType.Stone;

    public override SoundType Sound => SoundType.Stone;

    public override bool Erodable => true;

    public override bool Flamable => false;

    public override bool Solid => false;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override bool Extendable => true;

    public override float Strength => 5f;

    /// <summary>
    /// The tiles run down column 3: base at 3,8, vert at 3,9 and hori at 3,10, directly after
    /// GlassPane's rows 5 to 7.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 3, PX_Y = 8, NX_X = 3, NX_Y = 8, PY_X = 3, PY_Y = 8, NY_X = 3, NY_Y = 8, PZ_X = 3, PZ_Y = 8, NZ_X = 3, NZ_Y = 8
    };
    /// <summary>
    /// Static like GlassPane.UVSet_vert, so Draw reads it without going through an instance.
    /// </summary>
    public static MeshUVSet UVSet_vert => new MeshUVSet {
        PX_X = 3, PX_Y = 9, NX_X = 3, NX_Y = 9, PY_X = 3, PY_Y = 9, NY_X = 3, NY_Y = 9, PZ_X = 3, PZ_Y = 9, NZ_X = 3, NZ_Y = 9
    };
    public static MeshUVSet UVSet_hori => new MeshUVSet {
        PX_X = 3, PX_Y = 10, NX_X = 3, NX_Y = 10, PY_X = 3, PY_Y = 10, NY_X = 3, NY_Y = 10, PZ_X = 3, PZ_Y = 10, NZ_X = 3, NZ_Y = 10
    };

    /// <summary>
    /// Same call shape as GlassPane.Draw, with base, vert and hori in that order; the Id passed
    /// here is 44.
    /// </summary>
    public override void Draw(Chunk chunk, int x, int y, int z) => BaseMeshing.Pane(chunk, x, y, z, UVSet, UVSet_vert, UVSet_hori, Id);

    /// <summary>
    /// The single-voxel mesh receives only the base set, as with GlassPane.
    /// </summary>
    public override void SingleVoxelDraw(Mesh mesh) => SVBaseMeshing.Pane(mesh, UVSet);
}
