/*
 * Registry entry for block Id 15, a solid wood-type block with tile (4, 2) on every face and
 * Strength 3. It is flammable, and it is also marked as furnace fuel with a FuelStrength of 1.2.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;

public class Plank_Oak : BlockData
{
	public override ushort Id
	{
		get
		{
			return 15;
		}
	}

	public override string Name
	{
		get
		{
			return "Oak Plank";
		}
	}

	public override string Description
	{
		get
		{
			return "Also referred to as \"Wood\", this resource was commonly used to make Sailing-Ships long ago. However, you'll most likely be predominantly making Sticks from it.";
		}
	}

	public override BlockType Type
	{
		get
		{
			return BlockType.Wood;
		}
	}

	public override SoundType Sound
	{
		get
		{
			return SoundType.Wood;
		}
	}

	public override bool Erodable
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Flamable is a separate flag from IsFuel below, and this block sets both.
	/// </summary>
	public override bool Flamable
	{
		get
		{
			return true;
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
			return 3f;
		}
	}

	public override bool IsFuel
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// FuelStrength is read alongside IsFuel; the other blocks shown leave both at BlockData's
	/// defaults.
	/// </summary>
	public override float FuelStrength
	{
		get
		{
			return 1.2f;
		}
	}

	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 4,
				PX_Y = 2,
				NX_X = 4,
				NX_Y = 2,
				PY_X = 4,
				PY_Y = 2,
				NY_X = 4,
				NY_Y = 2,
				PZ_X = 4,
				PZ_Y = 2,
				NZ_X = 4,
				NZ_Y = 2
			};
		}
	}
}
