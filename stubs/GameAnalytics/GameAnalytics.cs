// Stand-in for GameAnalyticsSDK.GameAnalytics: sends nothing; each event is written to the log.
using UnityEngine;

namespace GameAnalyticsSDK
{
    public class GameAnalytics : MonoBehaviour
    {
        public static void NewErrorEvent(GAErrorSeverity severity, string message)
        {
            UnityEngine.Debug.Log("GameAnalytics error event (" + severity + "): " + message);
        }
    }
}
