/*
 * Registry entry for block Id 35, a solid stone-type ore textured with tile (0, 9) on every face.
 * Mining it yields a Coal item rather than the block, and smelting yields one Coal.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;

public class Ore_Coal : BlockData
{
	public override ushort Id
	{
		get
		{
			return 35;
		}
	}

	public override string Name
	{
		get
		{
			return "Coal Ore";
		}
	}

	public override string Description
	{
		get
		{
			return "Coal is rather useful for powering Steam-Trains. However since there isn't any in Migblock, you might just have to put up with making Torches out of it.";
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

	/// <summary>
	/// Strength 4.5 sits below the iron (5), gold (5.5) and diamond (6) ores.
	/// </summary>
	public override float Strength
	{
		get
		{
			return 4.5f;
		}
	}

	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 0,
				PX_Y = 9,
				NX_X = 0,
				NX_Y = 9,
				PY_X = 0,
				PY_Y = 9,
				NY_X = 0,
				NY_Y = 9,
				PZ_X = 0,
				PZ_Y = 9,
				NZ_X = 0,
				NZ_Y = 9
			};
		}
	}

	public override ItemBase CollectResult()
	{
		return new Coal();
	}

	/// <summary>
	/// Forces the count to 1 through SetAmount, whereas CollectResult keeps Coal's own default
	/// amount.
	/// </summary>
	public override ItemBase SmeltResult()
	{
		return new Coal().SetAmount(1);
	}
}
