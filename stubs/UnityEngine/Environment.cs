// Engine stand-in: Debug, Application, Screen, Cursor and their enums.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        Android = 11,
        LinuxPlayer = 13
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isFocused = true;
        public static int targetFrameRate = -1;

        // <executable folder>/Game_Data/StreamingAssets
        public static string streamingAssetsPath
        {
            get { return AppContext.BaseDirectory + "Game_Data/StreamingAssets"; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Always 1280 by 720 in this stub, whereas Unity reports the real size of the screen or
        /// window.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState = CursorLockMode.None;
    }
}
