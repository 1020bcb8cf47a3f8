/*
 * Switches a part by setting Animator triggers named in the inspector and logs each name first;
 * the Animator's own transitions decide what plays.
 */
using UnityEngine;

public class PartAnimatorTrigger : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Animator animator;
    [SerializeField]
    private string onTriggerName;
    [SerializeField]
    private string offTriggerName;
    public void On()
    {
        Debug.Log("Play " + this.onTriggerName);
        this.animator.SetTrigger(this.onTriggerName);
    }

    public void Off()
    {
        Debug.Log("Play " + this.offTriggerName);
        this.animator.SetTrigger(this.offTriggerName);
    }
}
