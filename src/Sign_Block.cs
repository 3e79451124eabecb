/*
 * Entity block for Id 46: a non-solid, erodable wood-type block with Strength 2 and no UVSet of
 * its own. Breaking it gives back one Sign item.
 */
using System;
using Qublock.Core;

public class Sign_Block : EntityBlockBase
{
	public override ushort Id
	{
		get
		{
			return 46;
		}
	}

	public override string Name
	{
		get
		{
			return "Sign Block";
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
			return true;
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
			return false;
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
			return 2f;
		}
	}

	/// <summary>
	/// SetAmount(1) forces a single Sign, whatever that item's default amount is.
	/// </summary>
	public override ItemBase CollectResult()
	{
		return new Sign().SetAmount(1);
	}
}
