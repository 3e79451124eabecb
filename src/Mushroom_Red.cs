/*
 * Registry entry for block Id 25, a non-solid, selectable soil-type block with Strength 0. It is
 * drawn with the Cross mesh builders instead of a plain cube, both inside chunks and as a
 * single-voxel mesh.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Mushroom_Red : BlockData
{
	public override ushort Id
	{
		get
		{
			return 25;
		}
	}

	public override string Name
	{
		get
		{
			return "Mushroom_Red Block";
		}
	}

	public override BlockType Type
	{
		get
		{
			return BlockType.Soil;
		}
	}

	public override SoundType Sound
	{
		get
		{
			return SoundType.Grass;
		}
	}

	public override bool Erodable
	{
		get
		{
			return false;
		}
	}

	public override bool Flamable
	{
		get
		{
			return false;
		}
	}

	public override bool Solid
	{
		get
		{
			return false;
		}
	}

	public override bool Selectable
	{
		get
		{
			return true;
		}
	}

	public override bool CanBePlacedOn
	{
		get
		{
			return true;
		}
	}

	public override bool Extendable
	{
		get
		{
			return false;
		}
	}

	public override float Strength
	{
		get
		{
			return 0f;
		}
	}

	/// <summary>
	/// A new set is built on every get: the four side faces use tile (2, 6), and top and bottom use
	/// (0, 0).
	/// </summary>
	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 2,
				PX_Y = 6,
				NX_X = 2,
				NX_Y = 6,
				PY_X = 0,
				PY_Y = 0,
				NY_X = 0,
				NY_Y = 0,
				PZ_X = 2,
				PZ_Y = 6,
				NZ_X = 2,
				NZ_Y = 6
			};
		}
	}

	/// <summary>
	/// Chunk meshing for the voxel at x, y, z. It uses the same UV set as SingleVoxelDraw, which is
	/// what ItemBase.AsignMesh calls for a block item with this Id.
	/// </summary>
	public override void Draw(Chunk chunk, int x, int y, int z)
	{
		BaseMeshing.Cross(chunk, x, y, z, this.UVSet);
	}

	public override void SingleVoxelDraw(Mesh mesh)
	{
		SVBaseMeshing.Cross(mesh, this.UVSet);
	}
}
