/*
 * Registry entry for block Id 6, a solid stone-type block with tile (0, 0) on every face. It keeps
 * BlockData's default Strength and, when collected, yields cobblestone instead of itself.
 */
using System;
using Qublock.Core;
using Qublock.Meshing;

public class Stone : BlockData
{
	public override ushort Id
	{
		get
		{
			return 6;
		}
	}

	public override string Name
	{
		get
		{
			return "Stone";
		}
	}

	public override string Description
	{
		get
		{
			return "To be \"as hard as Stone\" one must be equal to the strength of this material. No more,and no less.";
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

	public override MeshUVSet UVSet
	{
		get
		{
			return new MeshUVSet
			{
				PX_X = 0,
				PX_Y = 0,
				NX_X = 0,
				NX_Y = 0,
				PY_X = 0,
				PY_Y = 0,
				NY_X = 0,
				NY_Y = 0,
				PZ_X = 0,
				PZ_Y = 0,
				NZ_X = 0,
				NZ_Y = 0
			};
		}
	}

	/// <summary>
	/// Returns a block item built with the Items.COBBLESTONE Id and quantity 1, so BlockItem's
	/// Setup takes the name and description from that Id's registry entry.
	/// </summary>
	public override ItemBase CollectResult()
	{
		return new BlockItem((ushort)Items.COBBLESTONE, 1);
	}
}
