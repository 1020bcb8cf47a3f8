// Stand-in for Steamworks.SteamAPI: connects to the stand-in Steam client and dispatches its callbacks.
using System;
using System.Collections.Generic;
using UnityStandIn;

namespace Steamworks
{
    public static class SteamAPI
    {
        internal static bool initialized;

        public static bool Init()
        {
            initialized = SteamClient.Running;
            return initialized;
        }

        public static void Shutdown()
        {
            initialized = false;
        }

        public static void RunCallbacks()
        {
            if (!initialized)
            {
                return;
            }
            List<object> queued = new List<object>(SteamClient.queuedCallbacks);
            SteamClient.queuedCallbacks.Clear();
            foreach (object callback in queued)
            {
                CallbackRegistry.Dispatch(callback);
            }
        }
    }
}
