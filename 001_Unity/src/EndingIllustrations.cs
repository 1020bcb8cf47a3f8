/*
 * Cross-fades ending illustrations in step with text animator events. Each "ending_illustration"
 * event copies the current top sprite to the bottom image, fades the next list sprite in on top
 * and restarts the illustration animation. The click area stays disabled until the fade and
 * postDelay have both elapsed, and onChangeStart and onChangeEnd bracket each change.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Febucci.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EndingIllustrations : MonoBehaviour
{
    [SerializeField] private Image topImage, bottomImage;
    [SerializeField] private Sprite firstSprite;
    [SerializeField] private float imageFadeDuration;
    [SerializeField] private float postDelay;
    [SerializeField] private List<Sprite> illustrations;
    [SerializeField] private Animation illustAnimation;
    
    /// <summary>
    /// Read before the increment in OnEvent, so the first event shows illustrations[0].
    /// </summary>
    private int curIdx = 0;
    
    [SerializeField] private TextAnimatorPlayer textAnimatorPlayer;
    [SerializeField] private Button clickArea;
    [SerializeField] private UnityEvent onChangeStart, onChangeEnd;
    
    private void Awake()
    {
        topImage.sprite = bottomImage.sprite = firstSprite;
        textAnimatorPlayer.textAnimator.onEvent += OnEvent;
        illustAnimation.Play();
    }

    private void OnEvent(string message)
    {
        if (message == "ending_illustration")
        {
            ChangeIllustration();
            curIdx++;
        }
    }

    private void ChangeIllustration()
    {
        // The bottom image takes the old sprite and scale, so it stays visible under the fading
        // top image.
        bottomImage.sprite = topImage.sprite;
        topImage.sprite = illustrations[curIdx];
        clickArea.interactable = false;

        bottomImage.transform.localScale = topImage.transform.localScale;
        
        // Stopping before Play restarts the animation from its beginning for the new image.
        illustAnimation.Stop();
        illustAnimation.Play();
        
        onChangeStart?.Invoke();
        
        StartCoroutine(ChangeAlpha());
    }

    IEnumerator ChangeAlpha()
    {
        // Top starts fully transparent and tweens to opaque white. Control returns after
        // imageFadeDuration + postDelay.
        topImage.color = new Color(1, 1, 1, 0);

        topImage.DOColor(Color.white, imageFadeDuration);
        
        yield return new WaitForSeconds(imageFadeDuration);

        yield return new WaitForSeconds(postDelay);
        
        OnChangeEnd();
    }

    private void OnChangeEnd()
    {
        clickArea.interactable = true;
        onChangeEnd?.Invoke();
    }
}
