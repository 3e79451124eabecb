/*
 * Shows a tooltip for the selected inventory slot while an inventory is open. Update follows
 * InventorySlot.selectedSlot each frame, moves the tooltip beside the slot and re-renders only
 * when the slot's item changes. With no slot or no item, or once closed, the tooltip is parked far
 * off-screen and the extended panel is hidden. InventoryMenuController calls OnOpen and OnClose,
 * which gate all of this.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryTooltip : MonoBehaviour
{
    // Main Pointer:
    public static InventoryTooltip instance;
    /// <summary>
    /// Set by OnOpen and OnClose; while it is false, Update does nothing.
    /// </summary>
    private bool activeInventory;

    // Main Script:
    private ItemBase dataCache = null;
    public Vector3 offset;
    public Text text;

    // Extended Display:
    public GameObject extendedDisplay;
    public Text extendedTitle;
    public Text extendedDiscription;
    public Text extendedStats;

    private void Awake()
    {
        instance = this;
    }
    private void Start()
    {
        OnClose();
    }

    private void Update()
    {
        if (!activeInventory) return;
        
        if (InventorySlot.selectedSlot == null || InventorySlot.selectedSlot.data == null)
        {
            // Moving the tooltip to a far point hides it without deactivating this object, so
            // Update keeps running.
            transform.position = new Vector3(-6666, -9999, 8282);
            HideExtendedDisplay();
            dataCache = null;
            return;
        }
        transform.position = InventorySlot.selectedSlot.transform.position + offset;
        // The comparison is by reference, so the same item object is not rendered twice in a row.
        if (dataCache == InventorySlot.selectedSlot.data) return;
        dataCache = InventorySlot.selectedSlot.data;
        Render(InventorySlot.selectedSlot.data);
    }

    public void OnOpen()
    {
        activeInventory = true;
    }
    public void OnClose()
    {
        activeInventory = false;
        transform.position = new Vector3(-6666, -9999, 8282);
        HideExtendedDisplay();
        dataCache = null;
    }

    private void Render(ItemBase data)
    {
        if (data == null)
        {
            transform.position = new Vector3(-6666, -9999, 8282);
            HideExtendedDisplay();
        }

        // Blocks take their name from the block table by Id; other items use their own Name.
        text.text = (data.IsBlock) ? Qublock.Data.Blocks.Argosy.Get(data.Id).Name : data.Name;

        // Render Extended Display:
        RenderExtendedDisplay(data);
    }
    private void RenderExtendedDisplay(ItemBase data)
    {
        extendedDisplay.SetActive(true);

        if (data.IsBlock)
        {
            extendedTitle.text = Qublock.Data.Blocks.Argosy.Get(data.Id).Name;
            extendedDiscription.text = Qublock.Data.Blocks.Argosy.Get(data.Id).Description;
        }
        else
        {
            extendedTitle.text = data.Name;

            extendedDiscription.text = data.Description;
        }

        // Blocks, and items with both durability values at zero, show only their id and amount.
        if (data.IsBlock || (data.durabCurrent == 0 && data.durabOriginal == 0))
        {
            extendedStats.text = "Id: " + data.Id.ToString() + "\nAmount: " + data.amount.ToString() ;
            return;
        }

        // Strength is the largest of 1 and the four sharpness values, so sharpness values 0.5, 3,
        // 2 and 0 give 3.
        float strength = 1;
        if (data.WoodSharpness > strength)
            strength = data.WoodSharpness;
        if (data.StoneSharpness > strength)
            strength = data.StoneSharpness;
        if (data.SoilSharpness > strength)
            strength = data.SoilSharpness;
        if (data.OtherSharpness > strength)
            strength = data.OtherSharpness;
        
        // The percentage is current over original durability, so 30 of 120 shows 25.0%.
        extendedStats.text =
            "Damage: " + data.Damage.ToString() + 
            "\nStrength: " + strength.ToString() + 
            "\nId: " + data.Id.ToString() + " | Amount: " + data.amount.ToString() + 
            "\nDurability: " + data.durabCurrent.ToString() + " / " + data.durabOriginal.ToString() +
            " | " + ((float)data.durabCurrent / (float)data.durabOriginal * 100).ToString("0.0") + "%";
    }
    private void HideExtendedDisplay()
    {
        extendedDisplay.SetActive(false);
    }
}
