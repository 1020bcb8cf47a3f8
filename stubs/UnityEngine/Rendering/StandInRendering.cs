// Stand-in-only helper (not a Unity API): makes the shader assets a scene or test would reference.
using UnityEngine;

namespace UnityStandIn
{
    public static class StandInRendering
    {
        // A compute shader asset: it keeps what is set on it; Dispatch runs nothing.
        public static ComputeShader CreateComputeShader(string name)
        {
            return new ComputeShader { name = name };
        }
    }
}
