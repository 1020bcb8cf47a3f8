// Stand-in for UnityEngine.Assertions.Assert: the game imports the namespace but calls none of its checks.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
