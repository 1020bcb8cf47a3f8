/*
 * Shows refinement completion as a slider that eases toward the latest value, with a background
 * image filled with the remainder and a percent label. Completion arrives on a 0 to 100 scale
 * through OnRefinedCompletionChange. The label updates at once, while Update moves the slider a
 * little each frame. When a tab unlocks, the fill material's intensity follows blinkCurve for
 * duration seconds, and on game clear the group fades out.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PerfectionSlider : MonoBehaviour
{
    [SerializeField]
    private float lerpSpeed = 13;

    [SerializeField]
    private Slider slider;

    [SerializeField]
    private Image backgroundSlider;

    [SerializeField]
    private TMPro.TMP_Text perfectionText;

    private CanvasGroup canvasGroup;

    private float targetValue;

    [SerializeField]
    private Image fillImage;

    [SerializeField]
    private AnimationCurve blinkCurve;

    [SerializeField]
    private float duration = 1f;

    [SerializeField]
    private float intensity = 3f;

    private void Awake()
    {
        // Replaces any slider assigned in the Inspector with the first Slider found among the
        // children.
        slider = GetComponentInChildren<Slider>();
        canvasGroup = GetComponent<CanvasGroup>();

        EventManager<float>.StartListening(EventName.OnRefinedCompletionChange, ChangeValue);
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnUnlockTab, OnUnlockTab);

        slider.value = 0f;
        backgroundSlider.fillAmount = 1f;
        perfectionText.text = $"{0f:0.00}" + "%";
    }

    private void Update()
    {
        // Each frame the slider covers deltaTime * lerpSpeed of the remaining gap, which gives an
        // exponential ease; at 60 fps with a speed of 13, that is about 0.22 of the gap per frame.
        float value = Mathf.Lerp(
            a: slider.value,
            b: targetValue,
            t: Time.deltaTime * lerpSpeed
        );

        if (slider)
        {
            slider.value = value;
        }

        if (backgroundSlider)
        {
            // The background shows the unfilled part, so a value of 0.3 leaves a fill of 0.7.
            backgroundSlider.fillAmount = 1 - value;
        }
    }

    private void ChangeValue(float perfection)
    {
        perfectionText.text = $"{perfection:0.00}" + "%";

        // Converts percent to the slider range: 87.5 becomes 0.875.
        targetValue = perfection * 0.01f;
    }

    private IEnumerator L_UnlockSlider()
    {
        float timer = duration;

        while (timer > 0)
        {
            // t runs from 0 toward 1 over duration, and the curve's output is multiplied by
            // intensity.
            float t = (duration - timer) / duration;
            fillImage.material.SetFloat("_Intensity", blinkCurve.Evaluate(t) * intensity);
            timer -= Time.deltaTime;
            yield return null;
        }

        // Resets the intensity after the loop, so the last curve value does not stay applied.
        fillImage.material.SetFloat("_Intensity", 0f);
    }

    private void OnUnlockTab()
    {
        StartCoroutine(L_UnlockSlider());
    }

    private void OnGameClear()
    {
        canvasGroup.DOFade(0f, 1f);
    }

    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnRefinedCompletionChange, ChangeValue);
        EventManager.StopListening(EventName.OnUnlockTab, OnUnlockTab);
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
    }
}
