/*
 * Registry entry for block Id 38, a solid stone-type ore with tile (0, 7) on every face and
 * Strength 5.5. It overrides only smelting, which yields a gold ingot, so collecting keeps
 * BlockData's default result.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;

public class Ore_Gold : BlockData
{
	public override ushort Id
	{
		get
		{
			return 38;
		}
	}

	public override string Name
	{
		get
		{
			return "Gold Ore";
		}
	}

	public override string Description
	{
		get
		{
			return "It's an odd sort of Browny yellowy colour, isn't it?";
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
			return 5.5f;
		}
	}

	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 0,
				PX_Y = 7,
				NX_X = 0,
				NX_Y = 7,
				PY_X = 0,
				PY_Y = 7,
				NY_X = 0,
				NY_Y = 7,
				PZ_X = 0,
				PZ_Y = 7,
				NZ_X = 0,
				NZ_Y = 7
			};
		}
	}

	/// <summary>
	/// Each call returns a new Ingot_Gold instance.
	/// </summary>
	public override ItemBase SmeltResult()
	{
		return new Ingot_Gold();
	}
}
