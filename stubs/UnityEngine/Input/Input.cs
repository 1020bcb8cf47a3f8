// Stand-in for UnityEngine.Input, the legacy input manager: the virtual axes.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        // The axes' values, fed by the stand-in devices.
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }
    }
}
