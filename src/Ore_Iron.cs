/*
 * Registry entry for block Id 36, a solid stone-type ore with tile (0, 6) on every face and
 * Strength 5, between coal and gold. Only smelting is overridden, and it yields an iron ingot;
 * collecting falls back to BlockData's default result.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;

public class Ore_Iron : BlockData
{
	public override ushort Id
	{
		get
		{
			return 36;
		}
	}

	public override string Name
	{
		get
		{
			return "Iron Ore";
		}
	}

	public override string Description
	{
		get
		{
			return "Now the word 'Ironic' refers to the practice of using words to convey a meaning that is the opposite of it's literal meaning. However, if it were to mean that something is made entirely of Iron.. then this would be rather ironic.";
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
			return 5f;
		}
	}

	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 0,
				PX_Y = 6,
				NX_X = 0,
				NX_Y = 6,
				PY_X = 0,
				PY_Y = 6,
				NY_X = 0,
				NY_Y = 6,
				PZ_X = 0,
				PZ_Y = 6,
				NZ_X = 0,
				NZ_Y = 6
			};
		}
	}

	/// <summary>
	/// Returns a new Ingot_Iron on each call, so two results never share one instance.
	/// </summary>
	public override ItemBase SmeltResult()
	{
		return new Ingot_Iron();
	}
}
