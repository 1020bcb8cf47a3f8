/*
 * Fills the diary's number and title text from the localized string for the diary's key, when the
 * key ends in 0. For other keys it hides itself, and empty or "Null" keys leave the text
 * unchanged. It finds its Diary by walking up its parents, moves under the first page's element
 * root in Start, and refreshes on language change.
 */
using Localization;
using TMPro;
using UnityEngine;

public class DiaryTitle : MonoBehaviour
{
    [SerializeField] private TMP_Text titleText;
    [SerializeField] private TMP_Text numberText;
    private Diary diary;

    private void Awake()
    {
        UpdateText();
    }

    private void Start()
    {
        // The Diary found in Awake stays cached, so later refreshes do not search again from the
        // new parent.
        transform.SetParent(diary.Pages[0].ElementRoot);
        LocalizationManager.Instance.OnLanguageChanged.AddListener(UpdateText);
    }

    private void UpdateText()
    {
        if (diary == null)
        {
            FindDiary();
        }

        if (diary)
        {
            if (diary.Key.Length == 0 || diary.Key == "Null")
            {
                return;
            }

            if (Application.isPlaying)
            {
                if (diary.Key.EndsWith('0'))
                {
                    // Example: "3. Morning" gives number "3." and title "Morning"; with no dot the
                    // texts are left unchanged, and text after a second dot is dropped.
                    var titleArray = LocalizationManager.Instance.GetString(diary.Key).Split('.');

                    if (titleArray.Length > 1)
                    {
                        numberText.text = titleArray[0].Trim() + ".";
                        titleText.text = titleArray[1].Trim();
                    }
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }

    private void FindDiary()
    {
        // Stops at the first ancestor holding a Diary, or at the root.
        for (var parent = transform.parent; parent != null && diary == null; parent = parent.parent)
        {
            diary = parent.GetComponent<Diary>();
        }
    }

    private void OnDestroy()
    {
        LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(UpdateText);
    }
}
