/*
 * Opens the pause menu on release of Escape or P, or when the window loses focus, and closes it on
 * the same keys. Opening saves player data, closes the inventory, hides the HUD objects and frees
 * the cursor. Closing shows an empty menu, restores the objects and locks the cursor.
 */
using UnityEngine;

public class PauseMenuController : MonoBehaviour
{
    public static PauseMenuController instance;
    public static bool menuActive = false;

    public GameObject[] objectsToHide;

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
            // Returning keeps the same key release from reopening the menu below once the cursor
            // is hidden again.
            if (Input.GetKeyUp(KeyCode.Escape) ||
                Input.GetKeyUp(KeyCode.P))
            {
                CloseMenu();
                return;
            }
        }

        // If Mouse Cursor Visible, return.
        if (Cursor.visible) return;

        // Losing focus opens the menu only while the cursor is hidden, so other open menus and
        // loading are left as they are.
        if (Input.GetKeyUp(KeyCode.Escape) ||
            Input.GetKeyUp(KeyCode.P) ||
            !Application.isFocused)
        {
            OpenMenu();
        }
    }

    public void OpenMenu()
    {
        PlayerDataManager.instance.MakeSaveCall();
        InventoryMenuController.instance.CloseMenu();

        Ocularity.ShowMenu(MenuObjects.PauseMenu);

        foreach (GameObject o in objectsToHide)
            o.SetActive(false);

        menuActive = true;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
    }
    public void CloseMenu()
    {
        Ocularity.ShowMenu(new OcularMenu());

        foreach (GameObject o in objectsToHide)
            o.SetActive(true);

        menuActive = false;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }
}
