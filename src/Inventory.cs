using UnityEngine;

/// <summary>
/// Layout of an inventory screen. slots holds gridSize.x * gridSize.y cells in row-major order;
/// ' ' is an empty cell and a letter picks the slot class registered with AddSlot.
/// </summary>
public struct Inventory
{
    public Vector2 spacing;
    public Vector2 slotSize;
    public Vector2 gridSize;
    public Vector2 textureSize;
    public int fontSize;
    public TextAnchor fontAlignment;
    public char[] slots;
}
