/*
 * Disables the Animator component when its state is exited.
 */
using UnityEngine;

public class DisabledState : StateMachineBehaviour
{
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.enabled = false;
    }
}
