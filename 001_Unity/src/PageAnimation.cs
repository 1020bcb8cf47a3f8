/*
 * Staged reveal of a page. OnAwake hides the canvas groups, and StartAnimation waits preDelay,
 * plays each active image animation, waits interval, then plays each active text animation.
 * StopAnimation cancels pending stages, stops and disables active animations, and makes every
 * canvas group fully visible, so a page can be shown at once.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class PageAnimation : MonoBehaviour
{
    [SerializeField] private Animation[] imageAnimations;
    [SerializeField] private Animation[] textAnimations;
    [SerializeField] private CanvasGroup[] canvasGroups;
    [SerializeField] private float preDelay = 0.5f;
    [SerializeField] private float interval;

    public void OnAwake()
    {
        foreach (var canvas in canvasGroups)
        {
            canvas.alpha = 0;
        }
    }

    public void StartAnimation()
    {
        StartCoroutine(AnimCoroutine());
    }

    public void StopAnimation()
    {
        StopAllCoroutines();
        // Only animations on active objects are stopped and disabled; others are left as they are.
        foreach (var animation in imageAnimations.Concat(textAnimations))
        {
            if (animation.gameObject.activeInHierarchy)
            {
                animation.Stop();
                animation.enabled = false;
            }
        }

        foreach (var canvas in canvasGroups)
        {
            canvas.alpha = 1f;
        }
    }

    private IEnumerator AnimCoroutine()
    {
        // Example: preDelay 0.5 and interval 0.3 start images at 0.5 s and texts at 0.8 s.
        yield return new WaitForSeconds(preDelay);
        foreach (var animation in imageAnimations)
        {
            if (animation.gameObject.activeInHierarchy)
            {
                animation.Play();
            }
        }

        yield return new WaitForSeconds(interval);

        foreach (var text in textAnimations)
        {
            if (text.gameObject.activeInHierarchy)
            {
                text.Play();
            }
        }
    }
}
