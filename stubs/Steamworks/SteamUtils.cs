// Stand-in for Steamworks.SteamUtils: whether the stand-in Steam client runs on a Steam Deck.
using UnityStandIn;

namespace Steamworks
{
    public static class SteamUtils
    {
        public static bool IsSteamRunningOnSteamDeck()
        {
            return SteamClient.OnSteamDeck;
        }
    }
}
