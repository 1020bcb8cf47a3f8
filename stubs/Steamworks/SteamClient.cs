// Stand-in-only (not a Steamworks API): the stand-in Steam client's settings and state, for tests and the host.
using System;
using System.Collections.Generic;
using Steamworks;

namespace UnityStandIn
{
    public static class SteamClient
    {
        internal static readonly HashSet<string> achieved = new HashSet<string>();
        internal static readonly List<object> queuedCallbacks = new List<object>();
        internal static int storeStatsCalls;
        private static string language;

        // Whether SteamAPI.Init finds a running client. Default true.
        public static bool Running { get; set; } = true;

        public static bool OnSteamDeck { get; set; }

        // The game's language: set here, else the STEAM_STANDIN_LANGUAGE variable, else "english".
        public static string Language
        {
            get
            {
                if (!string.IsNullOrEmpty(language))
                {
                    return language;
                }
                string fromEnvironment = Environment.GetEnvironmentVariable("STEAM_STANDIN_LANGUAGE");
                return string.IsNullOrEmpty(fromEnvironment) ? "english" : fromEnvironment;
            }
            set { language = value; }
        }

        // The app's achievement ids; null (the default) makes every name a known achievement.
        public static ICollection<string> KnownAchievements { get; set; }

        public static IReadOnlyCollection<string> Achieved
        {
            get { return achieved; }
        }

        public static int StoreStatsCalls
        {
            get { return storeStatsCalls; }
        }

        // Queues a callback (e.g. GameOverlayActivated_t) for the next SteamAPI.RunCallbacks.
        public static void Post<T>(T callback) where T : struct
        {
            queuedCallbacks.Add(callback);
        }

        // Clears the achievements, the StoreStats count, queued callbacks and registered handlers; keeps the settings.
        public static void Reset()
        {
            achieved.Clear();
            queuedCallbacks.Clear();
            storeStatsCalls = 0;
            CallbackRegistry.Clear();
        }

        // Each boot of the stand-in engine starts with a fresh client state.
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void ResetOnBoot()
        {
            Reset();
            SteamAPI.initialized = false;
        }

        internal static bool IsKnown(string name)
        {
            return name != null && (KnownAchievements == null || KnownAchievements.Contains(name));
        }
    }
}
