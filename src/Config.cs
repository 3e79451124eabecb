/*
 * Holds shared static settings: values read and changed while the game runs, a platform check, and
 * default values under Prefix.
 */
using UnityEngine;

public static class Config
{
    public static class Runtime
    {
        public static class Values
        {
            public static bool HideUI;
            public static bool IsDay = true;
            public static bool Loading;
            public static bool HidePlayer;
            public static bool LocalHosting = true;
            /// <summary>
            /// Reading Prefix.DefaultUsername here runs Prefix's initializer first, so this starts
            /// as "Player".
            /// </summary>
            public static string Username = Prefix.DefaultUsername;
            public static string WorldName = "World";
            public static string ServerAddress = "localhost";
            /// <summary>
            /// Both ports start at 0 until something sets them.
            /// </summary>
            public static int ServerTcpPort;
            public static int ServerUdpPort;
        }

        public static class Conditions
        {
            public static bool Android
            {
                // Checked on each read, not cached.
                get { return Application.platform == RuntimePlatform.Android; }
            }
        }
    }

    public static class Prefix
    {
        public static string DefaultUsername = "Player";
        public static int DefaultRenderDistance = 2;
        public static int DefaultSunShadows = 0;
        public static int DefaultShadowQuality = 1;
    }
}
