/*
 * Fades a full-screen CanvasGroup's alpha with DOTween. Fade and Blink share the seq field and
 * kill the previous sequence before building a new one, so a new call cancels any in-flight
 * transition along with its pending callbacks. Blink raises OnBlackScreenStart when called and
 * OnBlackScreenEnd after fading back out.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 화면 페이드 담당입니다.
/// </summary>
public class BlackScreen : MonoSingleton_Destroy<BlackScreen>
{
    [SerializeField] private CanvasGroup blackScreen;
    
    Sequence seq;
    public void Fade(float value, float duration,Action onComplete = null, float preDelay = 0f)
    {
        blackScreen.gameObject.SetActive(true);
        // Also stops any tween started on the group through GetFadeTween.
        blackScreen.DOKill();
        seq?.Kill();
        seq = DOTween.Sequence();
        
        if(preDelay > 0f)
            seq.AppendInterval(preDelay);
        
        // onComplete runs only if this fade finishes; a later Fade or Blink call kills it first.
        seq.Append(blackScreen.DOFade(value, duration).OnComplete(()=>onComplete?.Invoke()))
            .SetEase(Ease.Linear);

        seq.Play();
    }

    public void BlinkAndActiveFalse()
    {
        // Fades in for 0.7 s, holds black for 1 s, fades out for 0.7 s, then hides the overlay,
        // after a 1 s wait.
        Blink(0.7f, 1f, null, () => { blackScreen.gameObject.SetActive(false); },1f);
    }

    public void BlinkAndActiveFalseNotDelay()
    {
        Blink(0.7f, 1f, null, () => { blackScreen.gameObject.SetActive(false); },0f);
    }
    
    public void Blink(float duration, float interval, Action onBlack = null, Action onComplete = null, float preDelay = 0f)
    {
        blackScreen.gameObject.SetActive(true);
        seq?.Kill();
        
        EventManager.TriggerEvent(EventName.OnBlackScreenStart);
        
        seq = DOTween.Sequence();
        
        seq.AppendInterval(preDelay);
        seq.Append(blackScreen.DOFade(1f,duration).SetEase(Ease.OutQuad));
        seq.AppendCallback(()=>onBlack?.Invoke());
        seq.AppendInterval(interval);
        seq.Append(blackScreen.DOFade(0f,duration).SetEase(Ease.InQuad));
        seq.AppendCallback(()=>
        {
            onComplete?.Invoke();
            EventManager.TriggerEvent(EventName.OnBlackScreenEnd);
        });

        seq.Play();
    }
    
    /// <summary>
    /// The returned tween is not stored in seq; the caller plays it, and a later Fade call's DOKill
    /// stops it.
    /// </summary>
    public Tween GetFadeTween(float value, float duration,Action onComplete = null)
    {
        return blackScreen.DOFade(value, duration).OnComplete(()=>onComplete?.Invoke());
    }

    private void OnDestroy()
    {
        blackScreen.DOKill();
    }
    
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        // Resets the inherited shuttingDown flag at startup so it does not carry over between play
        // sessions when domain reload is off.
        shuttingDown = false;
    }
}
