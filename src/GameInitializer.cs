/*
 * Starts a game session in two phases and tears it down on destroy. Phase one sets up the static
 * systems and entity managers, starts the local server when LocalHosting is set, and shows the
 * loading screen. Phase two is invoked by name 0.32 seconds later and connects to the server. Only
 * if the network is running does it start chunk loading and add GameTickManager to pump network
 * callbacks each frame.
 */
using UnityEngine;

public class GameInitializer : MonoBehaviour
{
    public void Start()
    {
        StartPhaseOne();
        Invoke("StartPhaseTwo", 0.32f); // add time for the local server to start up.
    }

    public void StartPhaseOne()
    {

        MusicController.KillMenuMusic();
        // Load Settings and other static things.
        SettingsLoader.instance.LoadSettings();
        
        Network.Setup();
        Skindex.Setup();
        PlayerManager.instance.Setup();
        WorldEvents.Setup();
        DayClock.instance.Setup();
        EventDump.Setup();
        ParticleEvents.Setup();
        SoundEvents.Setup();

        DriftureInterface.ConfigureSubmanager();
        DriftureInterface.ConfigureDriftureManager();
        DriftureInterface.ConfigureEntityManager();

        if (Config.Runtime.Values.LocalHosting) BackgroundServerLoader.instance.StartServer();

        LoadingScreen.instance.Show("Connecting to '" + Config.Runtime.Values.ServerAddress + "'...");
    }

    public void StartPhaseTwo()
    {
        Network.Start();
        // On a failed start the loading screen stays up and no tick manager is added.
        if (!Network.Running) return;

        LoadingScreen.instance.LoadChunks();

        gameObject.AddComponent<GameTickManager>();
    }

    public void OnDestroy()
    {
        if (Config.Runtime.Values.LocalHosting) BackgroundServerLoader.instance.StopServer();

        Network.Stop();
        Qublock.Core.World.Clear();
        Drifture.EntityManager.Clear();
        Drifture.Submanager.Clear();
    }
}
