/*
 * Holds an ordered list of Page objects shown one at a time, with curPageNum as a 1-based index
 * where 0 means no page. Add, Remove, MovePrevious and MoveNext edit the list and then call
 * UpdatePages, which renumbers the pages and rebuilds their sibling order under root;
 * OnChangePageNumber then shows only the current page. Pages report looping sounds through events,
 * and the diary keeps one player per name so it can stop them later or on destroy.
 */
using System.Collections.Generic;
using DG.Tweening;
using Febucci.UI;
using Febucci.UI.Core;
using Localization;
using UnityEngine;

public class Diary : MonoBehaviour
{
    [SerializeField]
    private Page pagePrefab;
    [SerializeField]
    private Canvas root;
    [SerializeField]
    private List<Page> pages;
    private int curPageNum = 0;
    [SerializeField]
    private string key;
    public LanguageType Language { get; set; } = LanguageType.KoKR;

    public int CurPageNum { get => curPageNum; set => curPageNum = value; }
    public int PageCount => pages.Count;
    /// <summary>
    /// Returns null for page 0 or for a number past the end; page 1 maps to pages[0].
    /// </summary>
    public Page CurrentPage => curPageNum == 0 || pages.Count < curPageNum ? null : pages[curPageNum - 1];
    public string Key => key;
    public List<Page> Pages => pages;
    private Dictionary<string, AudioPlayer> diaryLoopPlayerDict = new Dictionary<string, AudioPlayer>();

    private void Awake()
    {
        curPageNum = 1;
        UpdatePages();
        OnChangePageNumber();
    }

    private void Start()
    {
        if (key == "")
            return;

        for (int i = 0; i < pages.Count; i++)
        {
            // Drops the last character of key and appends the page number, so with key "X1" three
            // pages get "X1", "X2" and "X3".
            string parsingKey = $"{key.Substring(0, key.Length - 1)}{i + 1}";
            pages[i].UpdateText(parsingKey, LanguageType.KoKR);
        }
    }

    public void UpdatePages()
    {
        if (curPageNum == 0) return;

        foreach (Page page in pages)
        {
            page.transform.SetParent(transform);
        }

        for (int i = 0; i < pages.Count; i++)
        {
            pages[i].SetPageNumber(i + 1);
            pages[i].OnLoopAudioPlayed += OnLoopSoundPlay;
            pages[i].OnLoopAudioStopped += OnLoopSoundStopped;
            // Reparents in reverse order so that pages[0] ends up as root's last child and is
            // drawn on top; with three pages the order set is pages[2], then pages[1], then
            // pages[0].
            pages[pages.Count - i - 1].transform.SetParent(root.transform);
        }
    }

    void OnLoopSoundPlay(string name, AudioPlayer audioPlayer)
    {
        // Only the first player reported for a name is kept.
        if (!diaryLoopPlayerDict.ContainsKey(name))
        {
            diaryLoopPlayerDict.Add(name, audioPlayer);
        }
    }

    void OnLoopSoundStopped(string name)
    {
        if (diaryLoopPlayerDict.ContainsKey(name))
        {
            diaryLoopPlayerDict[name]?.Stop();
            diaryLoopPlayerDict.Remove(name);
        }
    }

    public void Add()
    {
        var newPage = Instantiate(pagePrefab, root.transform);

        int pageNumber = pages.Count + 1;

        newPage.SetPageNumber(pageNumber);
        pages.Add(newPage);
        CurPageNum = pageNumber;

        UpdatePages();
    }

    public void Remove()
    {
        if (curPageNum == 0) return;

        var page = pages[curPageNum - 1];
        pages.Remove(page);
        Destroy(page.gameObject);

        // After a removal the view returns to page 1, or to 0 if the list is now empty.
        curPageNum = pages.Count == 0 ? 0 : 1;

        UpdatePages();
    }

    public void MovePrevious()
    {
        if (curPageNum == 1 || curPageNum == 0)
            return;

        var page = pages[curPageNum - 1];

        // For example, on page 3 the page moves from index 2 to index 1 and becomes page 2.
        pages.Remove(page);
        pages.Insert(curPageNum - 2, page);

        CurPageNum = curPageNum - 1;

        UpdatePages();
    }

    public void MoveNext()
    {
        if (curPageNum == pages.Count)
            return;

        var page = pages[curPageNum - 1];

        pages.Remove(page);
        pages.Insert(curPageNum, page);

        CurPageNum = curPageNum + 1;

        UpdatePages();
    }

    public void Preview()
    {
        for (int i = 0; i < pages.Count; i++)
        {
            // Text is refreshed only outside play mode, using the Language chosen in the
            // inspector.
            if (!Application.isPlaying)
            {
                string parsingKey = $"{key.Substring(0, key.Length - 1)}{i + 1}";
                pages[i].UpdateText(parsingKey, Language);
            }
        }

    }

    public void OnChangePageNumber()
    {
        if (curPageNum == 0)
            return;

        for (int i = 0; i < pages.Count; i++)
        {
            if (i == curPageNum - 1)
            {
                pages[curPageNum - 1].Active();
            }
            else
            {
                pages[i].gameObject.SetActive(false);
            }
        }
    }

    IEnumerable<string> GetKeys()
    {
        return EditorLocalizationInfo.LocalizationKeys;
    }

    private void OnDestroy()
    {
        foreach (var kvp in diaryLoopPlayerDict)
        {
            kvp.Value?.Stop();
        }

        diaryLoopPlayerDict?.Clear();
    }
}
