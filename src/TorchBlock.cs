/*
 * Entity block for Id 20: a non-solid, erodable wood-type block with Strength 1 that gives one
 * Torch item when collected.
 */
using System;
using Qublock.Core;

public class TorchBlock : EntityBlockBase
{
	public override ushort Id
	{
		get
		{
			return 20;
		}
	}

	public override string Name
	{
		get
		{
			return "Torch Block";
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

	public override float Strength
	{
		get
		{
			return 1f;
		}
	}

	/// <summary>
	/// Makes a new Torch on each call, with its amount forced to 1 by SetAmount.
	/// </summary>
	public override ItemBase CollectResult()
	{
		return new Torch().SetAmount(1);
	}
}
