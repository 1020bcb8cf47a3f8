using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stack of open UI panels. Back and Escape close the top one; a null entry stands for a
/// modal control such as an open dropdown, which closes itself.
/// </summary>
public class UIManager : MonoSingleton<UIManager>
{
    private readonly Stack<UIPanel> panels = new Stack<UIPanel>();

    public bool PanelEmpty => panels.Count == 0;

    public override void Init()
    {
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Back, OnBackInput);
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Escape, OnBackInput);
    }

    public bool IsStackEmpty()
    {
        return panels.Count == 0;
    }

    public void Push(UIPanel panel)
    {
        panels.Push(panel);
        if (panels.Count == 1)
        {
            EventManager.TriggerEvent(EventName.OnUIActive);
        }
    }

    /// <summary>
    /// Closes the top panel; false when there is none or it ignores the close while it fades,
    /// in which case it stays open and on the stack.
    /// </summary>
    public bool Pop()
    {
        if (panels.Count == 0)
        {
            return false;
        }

        UIPanel panel = panels.Pop();
        if (panel != null)
        {
            panel.InactiveWindow();
            if (panel.Active)
            {
                panels.Push(panel);
                return false;
            }
        }

        if (panels.Count == 0)
        {
            EventManager.TriggerEvent(EventName.OnUIInActive);
        }
        return true;
    }

    public void PopAll()
    {
        while (Pop())
        {
        }
    }

    private void OnBackInput(InputState state)
    {
        if (state == InputState.Up)
        {
            Pop();
        }
    }

    private void OnDestroy()
    {
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, OnBackInput);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Escape, OnBackInput);
    }

    /// <summary>
    /// Resets the static shutdown flag before scene load so entering play mode without a domain
    /// reload does not leave it set.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        shuttingDown = false;
    }
}
