using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One cell of an inventory screen, built by its InventoryManager with an Image (its frame) and a
/// Text for the amount on the same object, and the item's Image on a child. It declares no Start
/// or OnDestroy, because most subclasses register themselves in their own.
/// </summary>
public class InventorySlot : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    /// <summary>
    /// The slot under the pointer, or null.
    /// </summary>
    public static InventorySlot selectedSlot;

    public ItemBase data;

    public InventoryManager manager;

    /// <summary>
    /// The item's picture, on a child, so the cell's own Image stays its frame.
    /// </summary>
    public Image icon;

    public bool isEmpty => data == null;

    public virtual Action<InventorySlot, bool> onSlotClick
    {
        get
        {
            return delegate(InventorySlot slot, bool leftClicked)
            {
                manager.OnSlotClicked(slot, leftClicked);
            };
        }
    }

    public virtual bool Interactable => true;

    public virtual void OnRender()
    {
    }

    public bool CanMerge(ItemBase item)
    {
        return data != null && item != null && data.CanMerge(item);
    }

    /// <summary>
    /// Adds as much of item as fits up to the stack size and returns the rest, or null when all of
    /// it was taken. An empty slot takes the whole item.
    /// </summary>
    public ItemBase Merge(ItemBase item)
    {
        if (item == null)
            return null;
        if (data == null)
        {
            data = item;
            return null;
        }
        if (!data.CanMerge(item))
            return item;
        int moved = Math.Min(data.maxStackSize - data.amount, item.amount);
        data.amount += moved;
        item.amount -= moved;
        return item.amount > 0 ? item : null;
    }

    /// <summary>
    /// Takes from item until this slot holds max; returns what is left of item, or null.
    /// </summary>
    public ItemBase TakeFrom(ItemBase item, int max)
    {
        if (item == null)
            return null;
        if (data == null)
        {
            if (item.amount <= max)
            {
                data = item;
                return null;
            }
            data = new ItemBase();
            item.CopyValuesTo(data);
            data.amount = max;
            item.amount -= max;
            return item;
        }
        if (!data.CanMerge(item))
            return item;
        int moved = Math.Max(0, Math.Min(max - data.amount, item.amount));
        data.amount += moved;
        item.amount -= moved;
        return item.amount > 0 ? item : null;
    }

    /// <summary>
    /// Shows the item's texture and amount (blank for 0 or 1), then calls OnRender.
    /// </summary>
    public void Render()
    {
        Texture2D texture = (data != null && data.isTexture) ? data.GetTexture() : null;
        if (icon != null)
            icon.sprite = texture == null ? null : Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        Text text = GetComponent<Text>();
        if (text != null)
            text.text = (data == null || data.amount <= 1) ? "" : data.amount.ToString();
        OnRender();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        selectedSlot = this;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (selectedSlot == this)
            selectedSlot = null;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!Interactable)
            return;
        if (eventData.button == PointerEventData.InputButton.Left)
            onSlotClick(this, true);
        else if (eventData.button == PointerEventData.InputButton.Right)
            onSlotClick(this, false);
    }
}
