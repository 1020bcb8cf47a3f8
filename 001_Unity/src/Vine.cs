/*
 * Links a chain of VinePoints to an animation. Progress from any point scrubs the paused Progress
 * clip, and progress of 1 or more plays Detach once, raises OnDetachFinish after the clip, and
 * destroys the vine a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Vine : MonoBehaviour
{
    [SerializeField] private List<VinePoint> vinePoints = default;
    [SerializeField] private Animator animator = default;

    private bool detach = false;

    public int attachedCount = 0;
    public Vector2 VineInputDir
    {
        get
        {
            // Counts from the end of the list: with 5 points and attachedCount 2, point 2 supplies
            // the direction toward point 1.
            int curInputIdx = vinePoints.Count - attachedCount - 1;
            return vinePoints[curInputIdx].GetDirToNextPoint();
        }
    }
    public System.Action OnDetachFinish { get; set; }

    private void Start()
    {
        for (int i = 0; i < vinePoints.Count; i++)
        {
            vinePoints[i].OnChangeProgress += OnChangeProgress;
        }
        for (int i = 1; i < vinePoints.Count; i++)
        {
            vinePoints[i].SetNextPoint(vinePoints[i - 1].transform);
        }
        attachedCount = 0;
        animator.speed = 0;
    }

    private void OnChangeProgress(float progress)
    {
        if (detach) return;

        if (progress < 1)
        {
            animator.Play("Progress", -1, progress);
        }
        else
        {
            detach = true;
            animator.speed = 1;
            animator.Play("Detach");
            // Evaluating the animator at once makes GetCurrentAnimatorClipInfo report the Detach
            // clip, whose length sets both delays.
            animator.Update(0f);
            StartCoroutine(WaitDelay());
            Destroy(gameObject, animator.GetCurrentAnimatorClipInfo(0)[0].clip.length + 1);
        }

        CalculateAttachCount(progress);
    }

    private IEnumerator WaitDelay()
    {
        yield return new WaitForSeconds(animator.GetCurrentAnimatorClipInfo(0)[0].clip.length);
        OnDetachFinish?.Invoke();
    }

    private void CalculateAttachCount(float progress)
    {
        if (vinePoints.Count <= 2) return;

        // Progress is split into Count - 2 equal steps. With 5 points the thresholds are 0, 1/3,
        // 2/3 and 1, and progress 0.5 first falls below 2/3 at i = 2, giving attachedCount 2. If
        // no threshold exceeds progress, the previous count is kept.
        float sample = 1f/(vinePoints.Count - 2);
        float value = 0f;
        for (int i = 0; i < vinePoints.Count; i++)
        {
            if (value > progress)
            {
                attachedCount = i;
                break;
            }
            value += sample;
        }

        attachedCount = Mathf.Clamp(attachedCount, 0, vinePoints.Count - 1);
    }
}
