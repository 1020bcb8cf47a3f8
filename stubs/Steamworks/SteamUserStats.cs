// Stand-in for Steamworks.SteamUserStats: achievements kept in memory by the stand-in Steam client.
using UnityStandIn;

namespace Steamworks
{
    public static class SteamUserStats
    {
        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = SteamClient.achieved.Contains(pchName ?? string.Empty);
            return SteamClient.IsKnown(pchName);
        }

        public static bool SetAchievement(string pchName)
        {
            if (!SteamClient.IsKnown(pchName))
            {
                return false;
            }
            SteamClient.achieved.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            SteamClient.storeStatsCalls++;
            return true;
        }
    }
}
