// Stand-in for Steamworks.SteamApps: the game's language as the stand-in Steam client reports it.
using UnityStandIn;

namespace Steamworks
{
    public static class SteamApps
    {
        public static string GetCurrentGameLanguage()
        {
            return SteamClient.Language;
        }
    }
}
