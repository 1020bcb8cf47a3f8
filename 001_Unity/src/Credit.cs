/*
 * Runs the credits scene, choosing between an ending-credits sequence and a regular credits
 * sequence from the save data's ProgressEnding flag. Each sequence plays intro animations, then a
 * PlayableDirector timeline, then fades to the start scene. Outside ending credits, holding Select
 * speeds the timeline up and releasing it restores the default speed. The static isEndingCredit
 * flag is set from outside through SetIsEndingCredit before the scene starts and is cleared in
 * OnDestroy. It decides the input, back-button and cursor setup in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;

public class Credit : MonoBehaviour
{
    [SerializeField] private PlayableDirector timeline;
    [SerializeField] private float blinkDuration;
    [SerializeField] private float blackInterval;
    [SerializeField] private GameObject backButton;

    [SerializeField] private float postDelay = 3f;

    [SerializeField] private AnimationClip endingCreditAppearAnim;
    [SerializeField] private AnimationClip endingCreditBackgroundAnim;
    [SerializeField] private AnimationClip creditAppearAnim;

    [SerializeField] private Animator creditAnimator;

    [SerializeField] private GameObject antiqueImageRoot;

    [SerializeField] private GameObject endingIllustrationObj;
    [SerializeField] private AnimationClip endingIllustrationAnim;

    [SerializeField] private List<RectTransform> forceRebuildLayouts;

    /// <summary>
    /// Factor applied to defaultSpeed while Select is held, e.g. 1 × 2.5 = 2.5.
    /// </summary>
    [SerializeField] private float holdingSpeedMultiplier = 2.5f;

    /// <summary>
    /// Becomes defaultSpeed when the ending has not been reached, so holding Select then gives 2.5
    /// × 2.5 = 6.25 with the shipped values.
    /// </summary>
    [SerializeField] private float unwatchedEndingSpeed = 2.5f;

    private float defaultSpeed = 1f;

    /// <summary>
    /// Static so it can be set before this component exists; OnDestroy resets it so the next
    /// credits entry falls back to the regular setup.
    /// </summary>
    private static bool isEndingCredit;

    private void Start()
    {
        SerializedMonoSingleton<AudioManager>.Instance.StopBGM();

        // The sequence is chosen from the save flag, while the input and cursor setup below
        // follows isEndingCredit; the two are checked independently.
        if (SaveSystem.CurSaveData.ProgressEnding)
        {
            StartCoroutine(StartEndingCredit());
        }
        else
        {
            StartCoroutine(StartCredit());
        }

        if (!isEndingCredit)
        {
            // Both handlers listen to the same action and filter on InputState, so press and
            // release are handled separately.
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Select, SpeedUp);
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Select, ResetSpeed);
            backButton?.SetActive(true);

            // Inside this branch StartCredit was started, so only the regular credits run at the
            // faster default speed.
            if (!SaveSystem.CurSaveData.ProgressEnding)
            {
                defaultSpeed = unwatchedEndingSpeed;
            }
        }
        else
        {
            if (!MonoSingleton<InputManager>.Instance.IsGamePad)
            {
                // With a mouse, the cursor stays hidden until SetCursorActive runs, either from
                // this event or after the ending intro animations.
                EventManager.StartListening(EventName.OnUIInActive, SetCursorActive);
                Cursor.visible = false;
            }
            backButton?.SetActive(false);
            TitleUI.ResetShow();
        }

        // Forces layout groups to compute their sizes now, before the credit animations move them.
        foreach (var item in forceRebuildLayouts)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(item.transform as RectTransform);
        }
    }

    private IEnumerator StartEndingCredit()
    {
        creditAnimator.Play(endingCreditAppearAnim.name);

        // Waits for the appear and background clips one after another, so the total wait is the
        // sum of both lengths.
        yield return new WaitForSeconds(endingCreditAppearAnim.length);
        yield return new WaitForSeconds(endingCreditBackgroundAnim.length);

        SetCursorActive();

        yield return PlayTimeLine();

        endingIllustrationObj.gameObject.SetActive(true);

        yield return new WaitForSeconds(endingIllustrationAnim.length);

        ChangeToStartScene();
    }

    private IEnumerator StartCredit()
    {
        antiqueImageRoot?.gameObject.SetActive(false);
        creditAnimator.Play(creditAppearAnim.name);

        yield return new WaitForSeconds(creditAppearAnim.length);

        yield return PlayTimeLine();

        ChangeToStartScene();
    }

    /// <summary>
    /// Shared tail of both sequences: it returns only after the timeline has reached its duration
    /// and postDelay has passed.
    /// </summary>
    private IEnumerator PlayTimeLine()
    {
        timeline?.Play();

        // Set right after Play because ChangeSpeed does nothing while the playable graph is not
        // yet valid.
        ChangeSpeed(defaultSpeed);

        // Polls every frame instead of waiting a fixed time, so speed changes from held input
        // shorten the wait.
        while (timeline.time < timeline.duration)
        {
            yield return null;
        }

        yield return new WaitForSeconds(postDelay);
        SerializedMonoSingleton<AudioManager>.Instance.StopBGM();

    }

    private void SpeedUp(InputState state)
    {
        if (state is InputState.Down)
        {
            ChangeSpeed(defaultSpeed * holdingSpeedMultiplier);
        }
    }

    private void ResetSpeed(InputState state)
    {
        if (state is InputState.Up)
        {
            ChangeSpeed(defaultSpeed);
        }
    }

    /// <summary>
    /// Scales the whole timeline through its root playable; calls made before the graph exists are
    /// ignored.
    /// </summary>
    private void ChangeSpeed(float speed)
    {
        PlayableGraph playableGraph = timeline.playableGraph;
        if (playableGraph.IsValid())
        {
            playableGraph.GetRootPlayable(0).SetSpeed(speed);
        }
    }

    /// <summary>
    /// Passes the scene change as the callback of the black-screen blink instead of changing scenes
    /// directly.
    /// </summary>
    private void ChangeToStartScene()
    {
        void Change()
        {
            MySceneManager.Instance.ChangeScene(SceneType.StartScene);
        }

        BlackScreen.Instance.Blink(blinkDuration, blackInterval, Change);
    }

    public static void SetIsEndingCredit(bool val)
    {
        isEndingCredit = val;
    }

    private void SetCursorActive()
    {
        if (!MonoSingleton<InputManager>.Instance.IsGamePad)
        {
            Cursor.visible = true;
        }
    }

    private void OnDestroy()
    {
        isEndingCredit = false;
        // Stops listening to both Select handlers registered in Start; the null-conditional access
        // allows for the InputManager instance already being gone.
        EventManager.TriggerEvent(EventName.OnExitCreditScene);
        EventManager.StopListening(EventName.OnUIInActive, SetCursorActive);

        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Select, SpeedUp);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Select, ResetSpeed);
    }
}
