using UnityEngine;

/// <summary>
/// 파츠가 켜질 때 연결된 다른 파츠를 무조건 끄는 방식 (버튼용)
/// </summary>
public class PartTheOnly : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    AntiquePart[] connectedParts;

    /// <summary>
    /// Turning this part on switches off every other connected part that is currently on, so at
    /// most one of the group stays triggered.
    /// </summary>
    public void On()
    {
        foreach(AntiquePart part in connectedParts)
        {
            // The list may include this part itself, and it must not be turned off by its own
            // press.
            if (part.gameObject == gameObject)
            {
                continue;
            }
            if (part.Triggered)
            {
                // The message must be set before Trigger, because PartButton.Off reads it to
                // choose the forced-release motion.
                part.SetMessage(typeof(PartTheOnly).ToString());
                part.Trigger(true); //On->Off
            }
        }
    }
    public void Off()
    {

    }
}
