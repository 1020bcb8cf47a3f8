using System.Collections;
using System.Collections.Generic;
using Localization;
using TMPro;
using UnityEngine;

/// <summary>
/// Shows the stage's onboarding hints as lines in a list, and the guide message.
/// </summary>
public class OnboardingManager : MonoSingleton_Destroy<OnboardingManager>
{
    [SerializeField] private TMP_Text linePrefab;
    [SerializeField] private Transform lineParent;
    [SerializeField] private GameObject guide;
    [SerializeField] private TMP_Text guideText;

    private readonly Dictionary<string, TMP_Text> lines = new Dictionary<string, TMP_Text>();

    public void AddOnboardingLine(OnboardingData data, string localizedText)
    {
        TMP_Text line = Instantiate(linePrefab, lineParent);
        line.text = localizedText;
        lines[data.Key] = line;
    }

    public void RemoveOnboardingLine(string key)
    {
        if (lines.TryGetValue(key, out TMP_Text line))
        {
            lines.Remove(key);
            Destroy(line.gameObject);
        }
    }

    public void RemoveAll()
    {
        foreach (TMP_Text line in lines.Values)
        {
            Destroy(line.gameObject);
        }
        lines.Clear();
    }

    /// <summary>
    /// Removes the hint lines at once, without waiting for the end of the frame.
    /// </summary>
    public void DestroyAll()
    {
        foreach (TMP_Text line in lines.Values)
        {
            if (line != null)
            {
                DestroyImmediate(line.gameObject);
            }
        }
        lines.Clear();
    }

    /// <summary>
    /// Shows the guide text of key after preDelay seconds, for duration seconds.
    /// </summary>
    public void ShowGuide(string key, int duration, float preDelay)
    {
        StartCoroutine(ShowGuideRoutine());

        IEnumerator ShowGuideRoutine()
        {
            yield return new WaitForSeconds(preDelay);
            guideText.text = LocalizationManager.Instance.GetString(key);
            guide.SetActive(true);
            yield return new WaitForSeconds(duration);
            guide.SetActive(false);
        }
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
