/*
 * Inventory item for a placeable block. It uses typeId 1 and stacks to 64, and its name and
 * description come from the Blocks.Argosy entry for its block Id.
 */
using Qublock.Data;
using Blocks = Qublock.Data.Blocks;

public class BlockItem : ItemBase
{
	public BlockItem()
	{
		this.Setup(404, 1);
	}

	public BlockItem(ushort blockId)
	{
		this.Setup(blockId, 1);
	}

	public BlockItem(ushort blockId, ushort quantity)
	{
		this.Setup(blockId, quantity);
	}

	private void Setup(ushort blockId, ushort quantity)
	{
		this.isTexture = false;
		this.typeId = 1UL;
		this.stackable = true;
		this.maxStackSize = 64;
		this.Id = blockId;
		this.amount = quantity;
		this.Name = Blocks.Argosy.Get(blockId).Name;
		this.Description = Blocks.Argosy.Get(blockId).Description;
	}
}
