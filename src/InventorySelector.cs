using UnityEngine;

/// <summary>
/// The stack held on the pointer while an inventory screen is open. isFull means the held stack
/// has reached its stack size.
/// </summary>
public class InventorySelector : MonoBehaviour
{
    public static InventorySelector instance;

    public ItemBase data;

    public bool isEmpty => data == null;

    public bool isFull => data != null && data.amount >= data.maxStackSize;

    private void Awake()
    {
        instance = this;
    }

    public bool CanMerge(ItemBase item)
    {
        return data != null && item != null && data.CanMerge(item);
    }
}
