/*
 * Fires the camera's shutter, and both On and Off shoot. A shot is ignored until delay seconds
 * have passed since the last shot taken with the cap off. It plays the press animation and shoot
 * event. When the cap is off and the flash is on, it fades a full-screen canvas in, holds it and
 * fades it out.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class PartCameraShootButton : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private PartFlashButton flashButton;
    [SerializeField]
    private PartCameraCap cameraCap;
    [SerializeField]
    private UnityEvent onShoot = null;
    [SerializeField]
    private UnityEvent onShootWithFlash = null;

    [SerializeField]
    private float flashAppearTime = 0.35f;
    [SerializeField]
    private float flashInterval = 0.35f;
    [SerializeField]
    private float flashDisappearTime = 0.35f;

    [SerializeField]
    private CanvasGroup flashCanvas = null;
    [SerializeField]
    private Animation animation;
    [SerializeField]
    private float delay = 1f;

    private readonly string ANIMATION_NAME = "Anim_Antique_Camera_ShootButtonClicked";
    /// <summary>
    /// Counts up from load, so the first shot also needs delay seconds to pass.
    /// </summary>
    private float timer = 0f;
    public void On()
    {
        this.Shoot();
    }

    public void Off()
    {
        this.Shoot();
    }

    private void Update()
    {
        this.timer += Time.deltaTime;
    }

    private void Shoot()
    {
        if (this.timer < this.delay) return;
        this.animation?.Play(this.ANIMATION_NAME);
        this.onShoot?.Invoke();
        // With the cap on, the timer is not reset, so presses repeat the animation and event
        // without the delay.
        if (this.cameraCap.IsTriggered) return;

        this.timer = 0f;

        if(this.flashButton.IsTriggered == true)
        {
            this.onShootWithFlash?.Invoke();
            this.flashCanvas.gameObject.SetActive(true);

            var sequence = DOTween.Sequence();

            sequence.Append(this.flashCanvas.DOFade(1f, this.flashAppearTime))
                .AppendInterval(this.flashInterval)
                .Append(this.flashCanvas.DOFade(0f, this.flashDisappearTime))
                .OnComplete(() => this.flashCanvas.gameObject.SetActive(false)).Play();
        }
    }
}
