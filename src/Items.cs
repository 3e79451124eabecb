/// <summary>
/// Block ids that the recipes name; each value is the Id of that block.
/// </summary>
public enum Items
{
    COBBLESTONE = 4,
    CHEST = 7,
    CRAFTING_TABLE = 8,
    FURNACE = 9,
    OAK_PLANKS = 15,
    GLASS = 41,
    GLASS_PANE = 42
}
