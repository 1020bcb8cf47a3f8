/*
 * Fires the Animator's Landing trigger whenever the sibling ToolBase raises OnSkipDone; the
 * listener is bound in Start and removed in OnDestroy.
 */
using Antique.Utils.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 툴의 Animator 컴포넌트를 핸들링하는 객체.
/// </summary>
public class ToolAnimation : MonoBehaviour
{
    [SerializeField]
    Animator animator = default;

    ToolBase tool;

    void Start()
    {
        tool = GetComponent<ToolBase>();
        BindingEvent();
    }

    private void OnDestroy()
    {
        // Unity's overloaded bool check skips unbinding when no ToolBase was found or it has
        // already been destroyed.
        if (tool)
        {
            UnbindingEvent();
        }
    }

    private void TriggerLanding()
    {
        // The trigger fires only when the pointer is not over an EventSystem object and
        // HasParameter passes for Landing.
        if (!EventSystem.current.IsPointerOverGameObject() && animator.HasParameter("Landing"))
        {
            animator?.SetTrigger("Landing");
        }
    }

    private void BindingEvent()
    {
        tool.Event.StartListening(ToolMessage.OnSkipDone, TriggerLanding);
    }

    private void UnbindingEvent()
    {
        tool.Event.StopListening(ToolMessage.OnSkipDone, TriggerLanding);
    }
}
