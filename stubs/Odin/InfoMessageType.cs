// Stand-in for Sirenix.OdinInspector.InfoMessageType: the severities of Odin's inspector messages.
namespace Sirenix.OdinInspector
{
    public enum InfoMessageType
    {
        None,
        Info,
        Warning,
        Error
    }
}
