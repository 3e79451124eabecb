/*
 * Opens and closes the inventory screens, with at most one of the four InventoryManager roots
 * active. OpenMenu shows and focuses the chosen manager, hides the HUD objects and frees the
 * cursor. CloseMenu reverses this and calls OnClose on the type cached when the menu opened.
 * menuActive is static and is reset in Awake, and EventDump opens the chest and furnace types
 * directly.
 */
using UnityEngine;

public class InventoryMenuController : MonoBehaviour
{
    public static InventoryMenuController instance;
    public static bool menuActive = false;

    public GameObject[] objectsToHide;
    public InventoryManager Standard, Chest, Crafting, Furnace;

    /// <summary>
    /// Remembers which manager was opened, so CloseMenu calls OnClose on that one only.
    /// </summary>
    private InventoryType typeCache;

    private void Awake()
    {
        instance = this;
        menuActive = false;
    }

    private void Update()
    {
        // if Keyboard event close...
        if (menuActive)
        {
            if (Input.GetKeyDown(KeyCode.Escape) || 
                Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.I))
            {
                CloseMenu();
                return;
            }
        }

        // If Mouse Cursor Visible, return.
        if (Cursor.visible) return;

        // Opening is skipped while the cursor is visible, as it is under the pause menu, sign
        // editing or the loading screen.
        if (Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.I))
        {
            OpenMenu(InventoryType.Standard);
        }
    }

    public void OpenMenu(InventoryType type)
    {
        typeCache = type;
        Standard.rootObject.SetActive(type == InventoryType.Standard);
        Chest.rootObject.SetActive(type == InventoryType.Chest);
        Crafting.rootObject.SetActive(type == InventoryType.Crafting);
        Furnace.rootObject.SetActive(type == InventoryType.Furnace);

        switch (type)
        {
            case InventoryType.Standard:
                Standard.Focus();
                break;
            case InventoryType.Chest:
                Chest.Focus();
                break;
            case InventoryType.Crafting:
                Crafting.Focus();
                break;
            case InventoryType.Furnace:
                Furnace.Focus();
                break;
        }
        
        foreach (GameObject o in objectsToHide)
            o.SetActive(false);

        menuActive = true;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;

        // The tooltip tracks selected slots only between OnOpen and OnClose.
        InventoryTooltip.instance.OnOpen();
    }
    public void CloseMenu()
    {
        Standard.rootObject.SetActive(false);
        Chest.rootObject.SetActive(false);
        Crafting.rootObject.SetActive(false);
        Furnace.rootObject.SetActive(false);
        
        // CloseMenu also runs when nothing is open, because PauseMenuController.OpenMenu calls it.
        // In that case it still calls OnClose on the last cached type, re-shows the hidden objects
        // and locks the cursor.
        switch (typeCache)
        {
            case InventoryType.Standard:
                Standard.OnClose();
                break;
            case InventoryType.Chest:
                Chest.OnClose();
                break;
            case InventoryType.Crafting:
                Crafting.OnClose();
                break;
            case InventoryType.Furnace:
                Furnace.OnClose();
                break;
        }

        foreach (GameObject o in objectsToHide)
            o.SetActive(true);

        menuActive = false;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;

        InventoryTooltip.instance.OnClose();
    }
}
