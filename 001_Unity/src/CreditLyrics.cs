/*
 * Shows localized song lyrics in time with a list of timed cues. The localized text holds all
 * lines separated by '/'. OnStartSong starts a timer coroutine that walks the cues in order.
 * Command cues fade the text group in or out, and other cues show the next lyric line. A language
 * change reloads the text and redisplays the current line.
 */
using DG.Tweening;
using Localization;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class CreditLyrics : MonoBehaviour
{
    [SerializeField] private List<LyricsData> lyricsDatas;

    /// <summary>
    /// Scales the cue timer, so 2 makes cues fire at half their listed times.
    /// </summary>
    [SerializeField] private float speed = 1f;
    [SerializeField] private float appearDuration = 1f;
    [SerializeField] private float disappearDuration = 1f;

    private const string LYRICS_KEY = "credit_lyrics";
    private const string DISAPPEAR_CMD = "DISAPPEAR";
    private const string APPEAR_CMD = "APPEAR";

    string lyrics;

    [SerializeField] private TMP_Text lyricsText;
    [SerializeField] private CanvasGroup canvasGroup;

    /// <summary>
    /// Counts lyric lines already shown, separately from the cue index, because command cues do not
    /// consume a line.
    /// </summary>
    private int nextLyricsIdx = 0;

    void Start()
    {
        lyrics = LocalizationManager.Instance.GetString(LYRICS_KEY);
        LocalizationManager.Instance.OnLanguageChanged.AddListener(OnLanguageChanged);
        canvasGroup.alpha = 0;
    }

    public void OnStartSong()
    {
        StartCoroutine(Co_PlayLyrics());
    }

    private IEnumerator Co_PlayLyrics()
    {
        var timer = 0f;
        var curIdx = 0;

        while (true)
        {
            if (curIdx >= lyricsDatas.Count)
                break;

            if (timer >= lyricsDatas[curIdx].startTime)
            {
                if (lyricsDatas[curIdx].isCommand)
                {
                    PerformCommand(lyricsDatas[curIdx].memo);
                    curIdx++;
                }
                else
                {
                    OnChangeIdx(nextLyricsIdx);

                    nextLyricsIdx++;

                    curIdx++;
                }
            }

            timer += Time.deltaTime * speed;

            yield return null;
        }

    }

    /// <summary>
    /// Splits the full text on every call, so it always reads the current language; out-of-range
    /// indices leave the text unchanged.
    /// </summary>
    private void OnChangeIdx(int idx)
    {
        var datas = lyrics.Split('/');

        if (idx < 0 || idx >= datas.Length) return;

        lyricsText.text = datas[idx];
    }

    private void PerformCommand(string cmd)
    {
        // Kills any running fade so a new fade does not compete with an unfinished one; any other
        // command string only stops the fade.
        canvasGroup?.DOKill();

        if (cmd == APPEAR_CMD)
        {
            canvasGroup.DOFade(1f, appearDuration);
        }
        else if (cmd == DISAPPEAR_CMD)
        {
            canvasGroup.DOFade(0f, disappearDuration);
        }
    }

    private void OnLanguageChanged()
    {
        lyrics = LocalizationManager.Instance.GetString(LYRICS_KEY);
        // Redisplays the last shown line; before any line is shown this is -1, which OnChangeIdx
        // rejects.
        OnChangeIdx(nextLyricsIdx - 1);
    }

    private void OnDestroy()
    {
        if (LocalizationManager.Instance)
        {
            LocalizationManager.Instance.OnLanguageChanged.RemoveListener(OnLanguageChanged);
        }
    }

    [System.Serializable]
    private class LyricsData
    {
        public float startTime;
        public string memo;
        public bool isCommand;
    }
}
