using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Plays the intro animations of the first page and the diary UI, and skips them all on a double
/// click.
/// </summary>
public class DiaryAnimation : MonoBehaviour
{
    [SerializeField] private Animation diaryUIAnim;
    [SerializeField] private CanvasGroup diaryUICanvas;
    [SerializeField] private DefaultSelectUI defaultSelectUI;
    private PageAnimation pageAnimation;
    [SerializeField] private float uiAnimPreDelay = 0.6f;
    [SerializeField] private UnityEvent onAnimationEnd;
    
    private float timer;
    private float doubleClickCheck = 0.3f;
    private bool animationProgress;
    private bool isPlaying;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnStartDiary, StartAnimation);
        EventManager.StartListening(EventName.OnDiaryNext, StopAnimation);
        EventManager.StartListening(EventName.OnDiaryPrevious, StopAnimation);
        InputManager.Instance.StartListen(KeyActionType.Clicked, OnClicked);
        // The timer starts at the threshold so the first click cannot count as a double click.
        timer = doubleClickCheck;
        foreach (var selectable in defaultSelectUI.SelectableList) selectable.interactable = false;
    }

    private void Update()
    {
        timer += Time.deltaTime;
    }

    public void StartAnimation()
    {
        isPlaying = true;
        var diary = FindObjectOfType<Diary>();
        pageAnimation = diary.Pages[0].GetComponent<PageAnimation>();
        animationProgress = true;
        pageAnimation?.OnAwake();
        pageAnimation?.StartAnimation();
        // UI input stays blocked and hidden until the intro ends or is skipped.
        diaryUICanvas.blocksRaycasts = false;
        diaryUICanvas.alpha = 0f;
        StartCoroutine(WaitDiaryAnim());
    }

    public void StopAnimation()
    {
        isPlaying = false;
        StopAllCoroutines();
        pageAnimation?.StopAnimation();
        onAnimationEnd?.Invoke();
        diaryUIAnim.Stop();
        diaryUIAnim.enabled = false;
        diaryUICanvas.alpha = 1f;
        diaryUICanvas.blocksRaycasts = true;
        animationProgress = false;
        // Only the first page turn stops the intro; afterward paging no longer resets the UI.
        EventManager.StopListening(EventName.OnDiaryNext, StopAnimation);
        EventManager.StopListening(EventName.OnDiaryPrevious, StopAnimation);
    }

    private IEnumerator WaitDiaryAnim()
    {
        yield return new WaitForSeconds(uiAnimPreDelay);
        diaryUIAnim.Play();
        var animation = diaryUIAnim.clip;
        if (animation)
            yield return new WaitForSeconds(animation.length);
        // Skipped if StopAnimation already ran, so onAnimationEnd is not invoked twice.
        if (isPlaying)
            onAnimationEnd?.Invoke();
    }

    private void OnClicked(InputState state)
    {
        if (state == InputState.Began)
        {
            // A second press within 0.3 s of the previous one, while the intro is running, skips
            // it.
            if (animationProgress && timer < doubleClickCheck)
            {
                StopAnimation();
            }
            // Every press restarts the interval, whether it skipped the intro or not.
            timer = 0f;
        }
    }
    
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnStartDiary, StartAnimation);
        EventManager.StopListening(EventName.OnDiaryNext, StopAnimation);
        EventManager.StopListening(EventName.OnDiaryPrevious, StopAnimation);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Clicked, OnClicked);
    }
}
