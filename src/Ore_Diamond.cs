/*
 * Registry entry for block Id 37, a solid stone-type ore with tile (0, 8) on every face. Its
 * Strength of 6 is the highest among these ores, and both mining and smelting it give a Diamond.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;

public class Ore_Diamond : BlockData
{
	public override ushort Id
	{
		get
		{
			return 37;
		}
	}

	public override string Name
	{
		get
		{
			return "Diamond Ore";
		}
	}

	public override string Description
	{
		get
		{
			return "They say that Diamonds are a Girl's best friend.. However my best friend's name is not Marina.";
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
			return 6f;
		}
	}

	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 0,
				PX_Y = 8,
				NX_X = 0,
				NX_Y = 8,
				PY_X = 0,
				PY_Y = 8,
				NY_X = 0,
				NY_Y = 8,
				PZ_X = 0,
				PZ_Y = 8,
				NZ_X = 0,
				NZ_Y = 8
			};
		}
	}

	/// <summary>
	/// Mining returns a new Diamond item instead of the ore block.
	/// </summary>
	public override ItemBase CollectResult()
	{
		return new Diamond();
	}

	/// <summary>
	/// Smelting gives the same result as mining, a new Diamond.
	/// </summary>
	public override ItemBase SmeltResult()
	{
		return new Diamond();
	}
}
