/// <summary>
/// The inventory screens that InventoryMenuController opens.
/// </summary>
public enum InventoryType
{
    Standard,
    Chest,
    Crafting,
    Furnace
}
