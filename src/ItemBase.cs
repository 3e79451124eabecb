/*
 * Common item record for inventory slots: typeId tells empty (0), block (1) and thing (2) apart,
 * and the public fields carry every value that can be copied, merged or saved. Block items build
 * their mesh from the block registry entry for Id, and thing items load a texture by TextureName.
 * Serialize and Deserialize wrap ItemSerialization, with the version number leading the byte
 * stream.
 */
using BufferSharp;
using Qublock.Data;
using Blocks = Qublock.Data.Blocks;
using UnityEngine;

public class ItemBase : InventoryObject
{
	public bool IsNull
	{
		get
		{
			return this.typeId == 0UL;
		}
	}

	public bool IsBlock
	{
		get
		{
			return this.typeId == 1UL;
		}
	}

	public bool IsThing
	{
		get
		{
			return this.typeId == 2UL;
		}
	}

	/// <summary>
	/// These defaults describe an empty item: typeId 0 makes IsNull true, and maxStackSize 0 makes
	/// CanMerge fail at once, since amount 0 &gt;= 0.
	/// </summary>
	public ItemBase()
	{
		this.isTexture = true;
		this.typeId = 0UL;
		this.stackable = false;
		this.maxStackSize = 0;
		this.amount = 0;
		this.percent = 0f;
	}

	public override void AsignMesh(Mesh mesh)
	{
		Blocks.Argosy.Get(this.Id).SingleVoxelDraw(mesh);
	}

	public override Texture2D GetTexture()
	{
		return ItemTextureLibrary.Get(this.TextureName);
	}

	/// <summary>
	/// Checks only that this stack has room and that both items are stackable with the same typeId
	/// and Id. For example, this at 63 of 64 passes even when other holds 10, because other's
	/// amount is never looked at.
	/// </summary>
	public override bool CanMerge(ItemBase other)
	{
		if (this.amount >= this.maxStackSize)
		{
			return false;
		}
		if (!other.stackable || !this.stackable)
		{
			return false;
		}
		if (other.typeId != this.typeId)
		{
			return false;
		}
		if (other.Id != this.Id)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Copies every field except amount, which is copied only when copyAmount is true.
	/// </summary>
	public override void CopyValuesTo(ItemBase targetObject, bool copyAmount = false)
	{
		targetObject.isTexture = this.isTexture;
		targetObject.typeId = this.typeId;
		targetObject.stackable = this.stackable;
		targetObject.maxStackSize = this.maxStackSize;
		if (copyAmount)
		{
			targetObject.amount = this.amount;
		}
		targetObject.percent = this.percent;
		targetObject.metaData = this.metaData;
		targetObject.itemVersion = this.itemVersion;
		targetObject.Name = this.Name;
		targetObject.Description = this.Description;
		targetObject.TextureName = this.TextureName;
		targetObject.StorageType = this.StorageType;
		targetObject.Id = this.Id;
		targetObject.durabCurrent = this.durabCurrent;
		targetObject.durabOriginal = this.durabOriginal;
		targetObject.WoodSharpness = this.WoodSharpness;
		targetObject.StoneSharpness = this.StoneSharpness;
		targetObject.SoilSharpness = this.SoilSharpness;
		targetObject.OtherSharpness = this.OtherSharpness;
		targetObject.Damage = this.Damage;
	}

	/// <summary>
	/// Only version 0 has a writer; any other itemVersion yields a single zero byte.
	/// </summary>
	public byte[] Serialize()
	{
		if (this.itemVersion == 0)
		{
			return ItemSerialization.Serialize_Version_0(this);
		}
		return new byte[1];
	}

	/// <summary>
	/// Reads the leading 16-bit version first, so Deserialize_Version_0 starts at typeId. For any
	/// other version the item is left unchanged.
	/// </summary>
	public void Deserialize(byte[] data)
	{
		BufferBuilder builder = new BufferBuilder(data);
		if (builder.GetUInt16() == 0)
		{
			ItemSerialization.Deserialize_Version_0(this, builder);
		}
	}

	public ushort itemVersion;

	public string Name;

	public string Description;

	public string TextureName;

	public float WoodSharpness;

	public float StoneSharpness;

	public float SoilSharpness;

	public float OtherSharpness;

	public float Damage;

	public ushort StorageType;

	public ushort Id;

	public ushort durabCurrent;

	public ushort durabOriginal;
}
