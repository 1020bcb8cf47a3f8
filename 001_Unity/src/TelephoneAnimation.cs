/*
 * Keeps a flip flag set by FlipActive and FipInactive and writes it to the animator's IsFlipped
 * parameter only when OnClear is called.
 */
using UnityEngine;

public class TelephoneAnimation : MonoBehaviour
{
    [SerializeField]
    private Animator animator;

    private const string IS_FLIPPED_NAME = "IsFlipped";

    private bool flipped;

    public void OnClear()
    {
        animator.SetBool(IS_FLIPPED_NAME, flipped);
    }

    public void FlipActive()
    {
        flipped = true;
    }

    public void FipInactive()
    {
        flipped = false;
    }
}
