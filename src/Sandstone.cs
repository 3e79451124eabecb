/*
 * Registry entry for block Id 28, a solid stone-type block using tile (2, 2) on all six faces,
 * with Strength 3.6. It overrides neither CollectResult nor SmeltResult, so both follow
 * BlockData's defaults.
 */
using System;
using Qublock.Meshing;

public class Sandstone : BlockData
{
	public override ushort Id
	{
		get
		{
			return 28;
		}
	}

	public override string Name
	{
		get
		{
			return "Sandstone";
		}
	}

	public override string Description
	{
		get
		{
			return "This is what happens when you put sand under pressure!";
		}
	}

	public override BlockType Type
	{
		get
		{
			return BlockType.Stone;
		}
	}

	public override SoundType Sound
	{
		get
		{
			return SoundType.Stone;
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
			return true;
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
			return false;
		}
	}

	public override bool Extendable
	{
		get
		{
			return true;
		}
	}

	public override float Strength
	{
		get
		{
			return 3.6f;
		}
	}

	public override MeshUVSet UVSet
	{
		get
		{
			// All six faces share one tile, so the block looks the same from every side.
			return new MeshUVSet
			{
				PX_X = 2,
				PX_Y = 2,
				NX_X = 2,
				NX_Y = 2,
				PY_X = 2,
				PY_Y = 2,
				NY_X = 2,
				NY_Y = 2,
				PZ_X = 2,
				PZ_Y = 2,
				NZ_X = 2,
				NZ_Y = 2
			};
		}
	}
}
