/*
 * A popup window that fades in and out through a CanvasGroup and is pushed onto UIManager when it
 * opens. Triggering activeEventName opens it, whether from elsewhere or from its own Escape
 * handler. Start subscribes to that event and then deactivates the object, so the panel starts
 * hidden. A fade flag blocks new open or close requests until the running tween completes.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.Events;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup canvasGroup;

    [SerializeField]
    private float fadeInDuration = 0.5f;
    [SerializeField]
    private float fadeOutDuration = 0.3f;
    [SerializeField]
    private bool listenInput = true;

    [SerializeField]
    private UnityEvent onPopupStart;
    [SerializeField]
    private UnityEvent onPopupEnd;

    private bool active = false;
    public bool Active { get { return active; } }

    private bool fade = false;

    [SerializeField]
    private EventName activeEventName;
    [SerializeField]
    private EventName inactiveEventName = EventName.None;
    [SerializeField]
    private List<SceneType> activeScene;

    void Awake()
    {
        if (listenInput)
        {
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Escape, GetInputEscape);
        }
    }

    IEnumerator Start()
    {
        if (activeEventName != EventName.None)
        {
            EventManager.StartListening(activeEventName, ActiveWindow);
        }

        // The object hides itself after subscribing, so the event listener stays registered while
        // it is hidden.
        gameObject.SetActive(false);
        yield return null;
    }

    void ActiveSettingWindow(bool active)
    {
        // Requests that arrive during a fade are dropped, not queued.
        if (fade) return;

        fade = true;

        if (active)
        {
            gameObject.SetActive(true);
            canvasGroup.alpha = 0;
            canvasGroup.DOFade(1, fadeInDuration).OnComplete(() =>
            {
                fade = false;
            });
            // The panel is pushed onto UIManager only when it opens.
            MonoSingleton<UIManager>.Instance.Push(this);
            onPopupStart?.Invoke();
        }
        else
        {
            canvasGroup.DOFade(0, fadeOutDuration).OnComplete(() =>
            {
                fade = false;
                // The object is deactivated only after the fade-out completes.
                gameObject.SetActive(false);
            });

            onPopupEnd?.Invoke();
            if (inactiveEventName != EventName.None)
            {
                EventManager.TriggerEvent(inactiveEventName);
            }
        }
        // active changes immediately, before the tween finishes.
        this.active = active;
    }

    public void ActiveWindow()
    {
        ActiveSettingWindow(true);
    }

    public void InactiveWindow()
    {
        ActiveSettingWindow(false);
    }

    void GetInputEscape(InputState state)
    {
        if (state == InputState.Up)
        {
            // Escape opens the panel only when the UIManager stack is empty, the current scene is
            // in activeScene, and the panel is closed and not fading. It opens through the event
            // rather than by calling ActiveWindow directly.
            if (!MonoSingleton<UIManager>.Instance.IsStackEmpty()) return;
            if (!activeScene.Contains(MonoSingleton<MySceneManager>.Instance.CurrentScene)) return;

            if (active == false && fade == false)
            {
                EventManager.TriggerEvent(activeEventName);
            }
        }
    }

    private void OnDestroy()
    {
        if (listenInput)
        {
            MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Escape, GetInputEscape);
        }

        if (activeEventName != EventName.None)
        {
            EventManager.StopListening(activeEventName, ActiveWindow);
        }

        // Kills any running tween on the CanvasGroup so its OnComplete callbacks do not run
        // afterward.
        canvasGroup?.DOKill();
    }
}
