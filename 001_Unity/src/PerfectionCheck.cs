/*
 * Tracks cleaning progress as a weighted percentage over perfection groups and runs the game-clear
 * sequence. Start waits a frame, seeds group maxima from the meshes and the antique, zeroes the
 * weight of empty groups and totals the weights. Every 0.1 s LateUpdate polls async completion,
 * converts it to a percentage, broadcasts changes and, at 100, stops and may trigger the clear.
 * The clear is a DOTween sequence of timeScale tweens around the OnGameClear event; OnDestroy
 * kills it and restores timeScale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using Sirenix.OdinInspector;
using UnityEngine;

public class PerfectionCheck : SerializedMonoBehaviour
{
    /// <summary>
    /// Dirt and Barnacle entries must exist, since SetMaxValue and SetCurValue index them directly.
    /// </summary>
    public Dictionary<PerfectionType, PerfectionGroup> perfectionGroup;

    public IReadOnlyDictionary<PerfectionType, PerfectionGroup> PerfectionGroup
    {
        get { return perfectionGroup; }
    }
    /// <summary>
    /// Sum of group rates after empty groups are zeroed; the denominator for each group's share.
    /// </summary>
    private int perfectionSum;
    private float prevPerfection;
    private float checkTimer;
    private const float CHECK_TIME = 0.1f;

    private bool canCalculate;
    /// <summary>
    /// Remaining dirt score at the previous check; the drop since then is reported as removed
    /// pixels.
    /// </summary>
    private float prevCompletion;

    private ComputeShaderController shaderCtrl;

    [SerializeField] private bool autoSuccess;

    public bool AutoSuccess
    {
        get { return autoSuccess; }
        set { autoSuccess = value; }
    }

    private AnimationCurve completionCurve;


    [Header("Animation")]
    Sequence clearAnimation;
    [SerializeField] SlowPair clearSlowAnim;
    [SerializeField] SlowPair uiSlowAnim;
    [SerializeField] SlowPair backAnim;

    /// <summary>
    /// Target timeScale and tween duration for one step of the clear sequence.
    /// </summary>
    [Serializable]
    public class SlowPair
    {
        [SerializeField] float speed;
        [SerializeField] float duration;
        public float Value => speed;
        public float Duration => duration;
    }

    private void Awake()
    {
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnFinishButtonClicked, OnFinishButtonClicked);
    }

    IEnumerator Start()
    {
        shaderCtrl = FindObjectOfType<ComputeShaderController>();

        completionCurve = GameManager.Instance.SelectedAntique.CompletionCurve;

        yield return null;

        SetMaxValue();

        foreach (PerfectionGroup group in perfectionGroup.Values)
        {
            // A group with no maximum gets weight 0, so it adds nothing to perfectionSum and is
            // skipped in GetCurPercentage.
            if(group.GetMaxValue() == 0)
            {
                group.rate = 0;
            }
        }

        perfectionSum = 0;

        foreach (PerfectionGroup group in perfectionGroup.Values)
        {
            if (group != null)
                perfectionSum += group.rate;
        }

        canCalculate = true;
    }

    private void LateUpdate()
    {
        if (!canCalculate) return;

        // Accumulates frame time and returns until 0.1 s has passed.
        if ((checkTimer += Time.deltaTime) < CHECK_TIME) return;

        checkTimer = 0f;

        SetCurValue();
        float curPerfection = GetCurPercentage();

        // Truncates to two decimals, so 87.4567 becomes 87.45, then clamps to 0–100.
        curPerfection = Mathf.Clamp((float)Math.Truncate(curPerfection * 100f) / (float)100f, 0f, 100f);

        // The curve takes a 0–1 fraction; the result is scaled back to percent.
        float refinedCompletion = completionCurve.Evaluate(curPerfection * 0.01f) * 100;

        if (prevPerfection != curPerfection)
        {
            prevPerfection = curPerfection;

            EventManager<float>.TriggerEvent(EventName.OnCompletionChanged, curPerfection);
            EventManager<float>.TriggerEvent(EventName.OnRefinedCompletionChange, refinedCompletion);

            
            // Polling stops at 100 either way; without autoSuccess the clear must come from the
            // finish button.
            if (curPerfection >= 100f)
            {
                canCalculate = false;
                if (autoSuccess)
                {
                    TriggerGameClear();
                }
            }
        }
        else
        {
            EventManager.TriggerEvent(EventName.OnCompletionNotChanged);
        }
    }

    private void OnFinishButtonClicked()
    {
        TriggerGameClear(true);
    }

    private void TriggerGameClear(bool clearImmediately = false)
    {
        // SetUpdate(true) runs the tween on unscaled time, so lowering timeScale does not slow the
        // tween itself.
        TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> GetTimeScaleTween(float value, float duration)
        {
            return DOTween.To(() => Time.timeScale, x => Time.timeScale = x, value, duration)
                .SetUpdate(true);
        }

        void GameClear()
        {
            // Keeps OnGameClear from being raised a second time.
            if (!GameManager.Instance.GameClear)
            {
                EventManager.TriggerEvent(EventName.OnGameClear);
            }
        }
        clearAnimation = DOTween.Sequence();

        EventManager.TriggerEvent(EventName.OnGameClearAnimStart);

        // The finish button skips the first slow-down, so OnGameClear fires right away, followed
        // by the UI and back tweens.
        if(!clearImmediately)
            clearAnimation.Append(GetTimeScaleTween(clearSlowAnim.Value, clearSlowAnim.Duration));

        clearAnimation.AppendCallback(GameClear);

        clearAnimation.Append(GetTimeScaleTween(uiSlowAnim.Value, uiSlowAnim.Duration));

        clearAnimation.Append(GetTimeScaleTween(backAnim.Value, backAnim.Duration));

        clearAnimation.SetUpdate(true).Play();
    }

    private void SetMaxValue()
    {
        float maxCompletion = 0;

        foreach(var antiqueMesh in GameManager.Instance.CurrentAntique.AntiqueMeshes)
        {
            shaderCtrl.InitMaxCompletion(antiqueMesh);
            maxCompletion += antiqueMesh.MaxCompletion;
        }

        // Dirt maximum is the sum of mesh maxima after InitMaxCompletion; prevCompletion is seeded
        // with it so the first reported removal is measured from fully dirty.
        perfectionGroup[PerfectionType.Dirt].SetMaxValue(maxCompletion);
        prevCompletion = maxCompletion;

        int barnacleAmount = GameManager.Instance.CurrentAntique.MaxBarnacle;
        perfectionGroup[PerfectionType.Barnacle].SetMaxValue(barnacleAmount);
    }

    private void SetCurValue()
    {
        PerfectionGroup dirt = perfectionGroup[PerfectionType.Dirt];
        float dirtCurCompletion = 0f;

        foreach (var antiqueMesh in GameManager.Instance.CurrentAntique.AntiqueMeshes)
        {
            float completion = shaderCtrl.Completion.GetAsyncCompletion(antiqueMesh);
            dirtCurCompletion += completion;

            antiqueMesh.Completion = completion;
        }

        // Example: 500 remaining last check and 470 now sends 30 to OnRemoveDirtPixels listeners.
        EventManager<float>.TriggerEvent(EventName.OnRemoveDirtPixels, prevCompletion - dirtCurCompletion);

        // The completion score counts remaining dirt, so the cleaned amount is maximum minus
        // remaining.
        dirt.SetCurValue(dirt.GetMaxValue() - dirtCurCompletion);

        prevCompletion = dirtCurCompletion;
    }

    private float GetCurPercentage()
    {
        float sum = 0f;

        foreach (PerfectionGroup group in perfectionGroup.Values)
        {
            if (group.rate == 0) continue;

            float percentage = 0f;
            // With rates 3 and 1, the sum is 4 and the first group's share is 75.
            float maxPercentage = (float)group.rate / (float)perfectionSum * 100f;

            // Within 0.05 of its maximum a group is treated as done and gets its full share.
            if (group.GetMaxValue() - group.GetCurValue() < 0.05f)
            {
                percentage = maxPercentage;
            }
            else
            {
                // Example: 60% cleaned at share 75 gives 45; compensation 0.1 makes 49.5; the
                // result is then clamped to 75.
                percentage = group.GetPercentage();

                percentage *= (float)group.rate / (float)perfectionSum;

                percentage *= (1 + group.compensation);
            }

            percentage = Mathf.Clamp(percentage, 0f, maxPercentage);
            sum += percentage;
        }

        return sum;
    }

    /// <summary>
    /// Same weighting as GetCurPercentage, but with no near-complete snap and no skipping of
    /// zero-rate groups; with compensation off the result is only weighted and is not clamped.
    /// </summary>
    public List<PerfectionPercentage> GetPercentageGroups(bool compensation = true)
    {
        List<PerfectionPercentage> list = new List<PerfectionPercentage>();

        foreach (var val in perfectionGroup)
        {
            var group = val.Value;
            float percent = group.GetPercentage();

            float maxPercentage = (float)group.rate / (float)perfectionSum * 100f;
            percent *= (float)group.rate / (float)perfectionSum;

            if(compensation)
            {
                percent *= (1 + group.compensation);
                percent = Mathf.Clamp(percent, 0f, maxPercentage);
            }


            list.Add(new PerfectionPercentage(val.Key.ToString(), percent));
        }

        return list;
    }

    private void OnGameClear()
    {
        // Stops LateUpdate polling once the game is cleared.
        canCalculate = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager.StopListening(EventName.OnFinishButtonClicked, OnFinishButtonClicked);
        clearAnimation?.Kill();
        // The clear tweens change timeScale, so it is reset here in case the sequence was cut
        // short.
        Time.timeScale = 1;
    }
}

/// <summary>
/// Holds one group's weight, maximum and current value.
/// </summary>
[Serializable]
public class PerfectionGroup
{
    public int rate;
    [SerializeField] private float maxValue;
    [SerializeField] private float curValue;

    /// <summary>
    /// Bonus multiplier applied as (1 + compensation) to the weighted percentage.
    /// </summary>
    public float compensation;


    public float GetPercentage(float max = 100f)
    {
        if (maxValue == 0) return 0f;

        // Current over maximum, scaled to max; a zero maximum returns 0.
        return (curValue / maxValue) * max;
    }
    public void SetMaxValue(float value)
    {
        maxValue = value;
    }

    public void SetCurValue(float value)
    {
        curValue = value;
    }

    public float GetMaxValue()
    {
        return maxValue;
    }

    public float GetCurValue()
    {
        return curValue;
    }

}


/// <summary>
/// A group name paired with its weighted percentage, as built by GetPercentageGroups.
/// </summary>
public class PerfectionPercentage
{
    public string name;
    public float percentage;
    public PerfectionPercentage(string name, float percentage)
    {
        this.name = name;
        this.percentage = percentage;
    }
}
