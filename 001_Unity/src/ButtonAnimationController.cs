/*
 * Sets the Animator's isPressed flag while the left mouse button is held anywhere, checking once
 * every frame.
 */
using UnityEngine;

public class ButtonAnimationController : MonoBehaviour
{
    private Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            animator.SetBool("isPressed", true);
        }

        if (Input.GetMouseButtonUp(0))
        {
            animator.SetBool("isPressed", false);
        }
    }
}
