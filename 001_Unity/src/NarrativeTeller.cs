/*
 * Shows narration text on a canvas in response to two string events and fades it out afterwards.
 * OnClearNarrativePart runs a timed sequence from a localization key. ShowNarrativeTeller shows
 * raw text, and hides the canvas when given an empty string. Text animator events containing
 * "play" trigger sounds by id.
 */
using DG.Tweening;
using Febucci.UI;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NarrativeTeller : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup canvas;
    [SerializeField]
    private TextAnimatorPlayer textAnimatorPlayer;
    [SerializeField]
    private TMP_Text text;
    [SerializeField]
    float disappearDuration = 1f;
    [SerializeField]
    float preDelay = 1f;
    [SerializeField]
    private float duration = 5f;
    private readonly string AUDIO_PLAY_COMMAND = "play";

    private void Awake()
    {
        EventManager<string>.StartListening(EventName.OnClearNarrativePart, OnClearNarrativePart);
        EventManager<string>.StartListening(EventName.OnShowNarrativeTeller, ShowNarrativeTeller);
        textAnimatorPlayer.textAnimator.onEvent += OnEvent;
    }

    void Start()
    {
        // Hidden until one of the events arrives.
        canvas.gameObject.SetActive(false);
    }

    public void OnClearNarrativePart(string key)
    {
        canvas.alpha = 1;
        // Clears the old text so it doesn't show during preDelay.
        text.text = "";

        canvas.gameObject.SetActive(true);
        StartCoroutine(OnClear());

        IEnumerator OnClear()
        {
            yield return new WaitForSeconds(preDelay);

            var content = Localization.LocalizationManager.Instance.GetString(key);
            textAnimatorPlayer.ShowText(content);

            // With the defaults, the text appears after 1 s, the fade starts at 5 s and the canvas
            // turns off at 6 s. duration counts from the event, and Max keeps the wait from going
            // negative when preDelay is longer than duration.
            yield return new WaitForSeconds(Mathf.Max(duration - preDelay, 0));
            canvas.DOFade(0f, disappearDuration);
            yield return new WaitForSeconds(disappearDuration);
            canvas.gameObject.SetActive(false);
        }
    }

    public void ShowNarrativeTeller(string content)
    {
        if (content.Length > 0) // 나레이터 표시.
        {
            canvas.alpha = 1;
            canvas.gameObject.SetActive(true);
            textAnimatorPlayer.ShowText(content);
        }
        else
        {
            canvas.DOFade(0f, disappearDuration);
            StartCoroutine(WaitForDisappear());
        }
    }

    private IEnumerator WaitForDisappear()
    {
        yield return new WaitForSeconds(disappearDuration);
        canvas.gameObject.SetActive(false);
    }

    private void OnEvent(string message)
    {
        if (!message.Contains(AUDIO_PLAY_COMMAND))
            return;

        // The second space-separated word is the sound id; messages without a second word are
        // ignored.
        string[] splitMessage = message.Split(' ');
        if (splitMessage.Length < 2)
            return;

        string id = splitMessage[1].Trim();
        AudioManager.Instance.Play(id);
    }

    private void OnDestroy()
    {
        EventManager<string>.StopListening(EventName.OnClearNarrativePart, OnClearNarrativePart);
        EventManager<string>.StopListening(EventName.OnShowNarrativeTeller, ShowNarrativeTeller);
    }
}
