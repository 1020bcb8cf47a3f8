/*
 * Fades a colored name plate in or out over duration seconds and sets its localized text key; the
 * plate starts transparent.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Localization;
using DG.Tweening;

public class NameCard : MonoBehaviour
{
    [SerializeField]
    private Image nameCard;
    [SerializeField]
    private TMP_Text nameText;
    [SerializeField]
    private float duration = 0.3f;
    [SerializeField]
    private LocalizedText localized;
    [SerializeField]
    private CanvasGroup canvasGroup;

    private void Start()
    {
        canvasGroup.alpha = 0;
    }

    public void SetActive(Color color, string key)
    {
        nameCard.color = color;
        localized.Key = key;

        // Kills any running fade first, so the new fade doesn't compete with an unfinished tween.
        canvasGroup.DOKill();
        canvasGroup.DOFade(1, duration);
    }

    public void SetInactive()
    {
        canvasGroup.DOKill();
        canvasGroup.DOFade(0, duration);
    }
}
