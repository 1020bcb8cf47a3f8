// Stand-in for UnityEngine.Profiling.Profiler: empty, as the game's scripts only import its namespace.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}
