/*
 * Writes and reads the version 0 binary layout of an item. The stream is version, then typeId,
 * then a body chosen by typeId. Blocks store stack data and their Id; things store a storage type
 * and then either a compact record keyed by item Id or a full record carrying names and stats.
 * Reading is strictly sequential, so the reader must take fields in exactly the writer's order and
 * widths.
 */
using BufferSharp;
using Qublock.Data;

public static class ItemSerialization
{
	public static byte[] Serialize_Version_0(ItemBase item)
	{
		BufferBuilder bufferBuilder = new BufferBuilder();
		// The version goes first because ItemBase.Deserialize reads it before it dispatches here.
		bufferBuilder.Append(item.itemVersion);
		bufferBuilder.Append(item.typeId);
		ulong typeId = item.typeId;
		// For typeId 0 nothing is written after the header, and the same holds for any typeId
		// other than 1 or 2.
		if (typeId != 0UL)
		{
			if (typeId == 1UL)
			{
				// Booleans are stored as a 16-bit 1 or 0, which the reader compares with 1.
				bufferBuilder.Append((ushort)(item.stackable ? 1 : 0));
				bufferBuilder.Append(item.maxStackSize);
				bufferBuilder.Append(item.Id);
				bufferBuilder.Append(item.amount);
				bufferBuilder.Append(item.GetMetaData());
			}
			else if (typeId == 2UL)
			{
				bufferBuilder.Append(item.StorageType);
				ushort storageType = item.StorageType;
				// Storage type 1 describes itself fully: name, texture and stats are all written,
				// so the item loads without an ItemIndex entry. Any storage type other than 0 or 1
				// writes nothing after the type.
				if (storageType != 0)
				{
					if (storageType == 1)
					{
						bufferBuilder.Append((ushort)(item.stackable ? 1 : 0));
						bufferBuilder.Append(item.maxStackSize);
						bufferBuilder.Append(item.amount);
						bufferBuilder.Append(item.percent);
						bufferBuilder.Append(item.GetMetaData());
						bufferBuilder.Append(item.durabCurrent);
						bufferBuilder.Append(item.durabOriginal);
						bufferBuilder.Append(item.Name);
						bufferBuilder.Append(item.Description);
						bufferBuilder.Append(item.TextureName);
						bufferBuilder.Append(item.WoodSharpness);
						bufferBuilder.Append(item.StoneSharpness);
						bufferBuilder.Append(item.SoilSharpness);
						bufferBuilder.Append(item.OtherSharpness);
						bufferBuilder.Append(item.Damage);
					}
				}
				else
				{
					// Storage type 0 keeps only per-instance values; the reader restores the name,
					// stack rules and stats from ItemIndex using this Id.
					bufferBuilder.Append(item.Id);
					bufferBuilder.Append(item.amount);
					bufferBuilder.Append(item.percent);
					bufferBuilder.Append(item.GetMetaData());
					bufferBuilder.Append(item.durabCurrent);
					bufferBuilder.Append(item.durabOriginal);
				}
			}
		}
		return bufferBuilder.ToArray();
	}

	public static void Deserialize_Version_0(ItemBase item, BufferBuilder builder)
	{
		// The caller has already read the version, so the builder is positioned at typeId.
		item.itemVersion = 0;
		ulong typeId = builder.GetUInt64();
		item.typeId = typeId;
		if (typeId != 0UL)
		{
			if (typeId == 1UL)
			{
				item.isTexture = false;
				item.stackable = (builder.GetUInt16() == 1);
				item.maxStackSize = builder.GetUInt16();
				item.Id = builder.GetUInt16();
				item.amount = builder.GetInt32();
				item.SetMetaData(builder.GetByteArray());
				return;
			}
			// For unknown typeIds it stops here, leaving only typeId set on the item.
			if (typeId != 2UL)
			{
				return;
			}
			ushort storageType = builder.GetUInt16();
			if (storageType != 0)
			{
				if (storageType != 1)
				{
					return;
				}
				item.isTexture = true;
				item.stackable = (builder.GetUInt16() == 1);
				item.maxStackSize = builder.GetUInt16();
				item.amount = builder.GetInt32();
				item.percent = builder.GetSingle();
				item.SetMetaData(builder.GetByteArray());
				item.StorageType = 1;
				// This layout stores no Id, so Id is reset to 0.
				item.Id = 0;
				item.durabCurrent = builder.GetUInt16();
				item.durabOriginal = builder.GetUInt16();
				item.Name = builder.GetString();
				item.Description = builder.GetString();
				item.TextureName = builder.GetString();
				item.WoodSharpness = builder.GetSingle();
				item.StoneSharpness = builder.GetSingle();
				item.SoilSharpness = builder.GetSingle();
				item.OtherSharpness = builder.GetSingle();
				item.Damage = builder.GetSingle();
				return;
			}
			else
			{
				ushort itemId = builder.GetUInt16();
				// stackable and maxStackSize come from the current ItemIndex entry rather than the
				// stream, so changes to an item's definition apply to items loaded later.
				ItemData itemData = ItemIndex.Get(itemId);
				item.isTexture = true;
				item.stackable = itemData.Stackable;
				item.maxStackSize = itemData.MaxStackSize;
				item.amount = builder.GetInt32();
				item.percent = builder.GetSingle();
				item.SetMetaData(builder.GetByteArray());
				item.StorageType = 0;
				item.Id = itemId;
				item.durabCurrent = builder.GetUInt16();
				item.durabOriginal = builder.GetUInt16();
				item.Name = itemData.Name;
				item.Description = itemData.Description;
				item.TextureName = itemData.TextureName;
				item.WoodSharpness = itemData.WoodSharpness;
				item.StoneSharpness = itemData.StoneSharpness;
				item.SoilSharpness = itemData.SoilSharpness;
				item.OtherSharpness = itemData.OtherSharpness;
				item.Damage = itemData.Damage;
				return;
			}
		}
	}
}
