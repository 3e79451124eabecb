/*
 * Drives the loading screen after connecting. LoadChunks sets two stages that Update runs in
 * order. First it waits until the block at the player's position is loaded and rendered, nudging
 * the player upward while that block is solid. Then it counts frames into the loading bar up to
 * its maxValue and hides the screen. Show and Hide lock and unlock the player and cursor and set
 * Config.Runtime.Values.Loading.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{
    public static LoadingScreen instance;
    
    // UI
    public GameObject loadingScreen;
    public Text loadingMessage;
    public Slider loadingBar;

    // Gameplay
    [Space()]
    public FirstPersonPlayerController playerControls;
    private bool detectChunks = false;
    /// <summary>
    /// This stage advances only after detectChunks is cleared, since the detect stage returns on
    /// every frame while it is set.
    /// </summary>
    private bool simulateChunks = false;
    private int simulationFrames = 0;

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        if (detectChunks)
        {
            SetLoadingScreenText("Downloading Terrain...");

            if (!Qublock.Core.World.PositionIsLoaded(GetX(), GetY(), GetZ())) return;
            if (!Qublock.Core.World.PositionIsRendered(GetX(), GetY(), GetZ())) return;

            // Inside a solid block the player moves up by 1 and by -1, 0 or 1 in x and z, because
            // integer Random.Range excludes its upper bound. The check then repeats on the next
            // frame.
            if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[GetX(), GetY(), GetZ()]).Solid)
            {
                PlayerRef.transform.position += new Vector3(Random.Range(-1, 2), 1, Random.Range(-1, 2));
                return;
            }
            detectChunks = false;
            return;
        }

        if (simulateChunks)
        {
            SetLoadingScreenText("Simulating Chunks...");

            simulationFrames++;
            loadingBar.value = simulationFrames;

            if (simulationFrames < loadingBar.maxValue) return;

            simulateChunks = false;
            Hide();
            return;
        }
    }
    // These are needed because FloatingOrigin and Config.Runtime.Values.WorldLocation are different on another PC:
    private int GetX()
    {
        return Mathf.RoundToInt(PlayerRef.transform.position.x) - Qublock.FloatingOrigin.Origin.worldX;
    }
    private int GetY()
    {
        // The 0.5 shift lowers the sample point, so y 10.6 becomes 10.1 and rounds to 10 where 11
        // would result otherwise. The origin's worldY is then subtracted.
        return Mathf.RoundToInt((PlayerRef.transform.position.y) - 0.5f) - Qublock.FloatingOrigin.Origin.worldY;
    }
    private int GetZ()
    {
        return Mathf.RoundToInt(PlayerRef.transform.position.z) - Qublock.FloatingOrigin.Origin.worldZ;
    }

    public void SetLoadingScreenText(string newMessage)
    {
        // Assigns only on change, because Update calls this every frame.
        if (loadingMessage.text != newMessage) loadingMessage.text = newMessage;
    }

    public void Show(string message)
    {
        loadingScreen.SetActive(true);
        loadingMessage.text = message;

        // Lock Player and Mouse:
        playerControls.enabled = false;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;

        Config.Runtime.Values.Loading = true;
    }

    public void Hide()
    {
        loadingScreen.SetActive(false);

        playerControls.enabled = true;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;

        Config.Runtime.Values.Loading = false;
    }

    public void LoadChunks()
    {
        detectChunks = true;
        simulateChunks = true;
        simulationFrames = 0;
    }

}
