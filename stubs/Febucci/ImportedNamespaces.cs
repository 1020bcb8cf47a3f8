// Stand-in for the Text Animator namespaces the game imports but uses nothing from: Febucci.UI.Extensions and Febucci.TextAnimatorForUnity.
namespace Febucci.UI.Extensions
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Febucci.TextAnimatorForUnity
{
    internal static class NamespaceAnchor
    {
    }
}
