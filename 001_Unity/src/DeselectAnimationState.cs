/*
 * Tool state that puts the tool back in its resting pose. On entry a tween sequence moves, rotates
 * and scales the visual to its first location raised by fallingH, then drops it with fallingEase.
 * At the same time every renderer that is not a particle renderer has _AlphaOffset tweened to 1
 * over ditherDuration, and _DitherBlend is set to 0 when that tween ends. A coroutine started
 * partway through raises the floor-contact event and a vibration. The sequence ends by switching
 * to Idle, unless the FSM flag IsGameClear is set.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using UnityEngine.Events;

public class DeselectAnimationState : ToolState
{
    [SerializeField, Range(0.01f, 1f)] private float comingDuration = 0.2f;
    [SerializeField, Range(0.01f, 1f)] private float fallingDuration = 0.2f;
    [SerializeField, Range(0.01f, 2f)] private float fallingH = 0.5f;
    [SerializeField] private Ease fallingEase = Ease.OutBounce;
    [SerializeField] private UnityEvent onConflictFloor;

    [SerializeField] private float ditherDuration = 0.7f;

    private Renderer[] renderers;//하위에는 스파클 파티클 존재

    public override void OnEnter()
    {
        base.OnEnter();

        StopFollow();

        // The renderers are collected again on each entry, so children added since the last entry
        // are included.
        renderers = Parent.ToolVisual.GetComponentsInChildren<Renderer>();

        Parent.ToolVisualTrn.gameObject.SetActive(true);
        Parent.Paint?.SetCursorVisible(false);

        foreach (var r in renderers)//강제로 Dither 사라지게 처리
        {
            if (r is ParticleSystemRenderer) continue;

            // Kills any running tween on this material first, so an earlier fade cannot keep
            // driving the value.
            r.material.DOKill();

            if (r.material.HasFloat("_AlphaOffset"))
            {
                r.material.DOFloat(1f, "_AlphaOffset", ditherDuration).OnComplete(() => {
                    r.material.SetFloat("_DitherBlend", 0f);
                });
            }
        }
    }

    private void StopFollow()
    {
        Transform trnReference = Parent.ToolVisualTrn;


        Sequence seq = DOTween.Sequence();

        // These three tweens run together for comingDuration and end fallingH above the resting
        // spot at unit scale.
        seq.Append(trnReference.DOLocalMove(Parent.FirstLocation + Vector3.up * fallingH, comingDuration));
        seq.Join(trnReference.DOLocalRotateQuaternion(Parent.FirstRotation, comingDuration));
        seq.Join(trnReference.DOScale(Vector3.one, comingDuration));

        // Runs after the coming phase, just as the drop starts. It is skipped when the object is
        // inactive, because Unity cannot start a coroutine on an inactive GameObject.
        seq.AppendCallback(() =>
        {
            if (gameObject.activeInHierarchy)
                StartCoroutine(CalculatePutTime(fallingH));
        });

        seq.Append(trnReference.DOLocalMoveY(Parent.FirstLocation.y, fallingDuration).SetEase(fallingEase));

        seq.AppendCallback(FinishState);


        seq.Play();

    }

    private IEnumerator CalculatePutTime(float falling)
    {
        // The wait is 0.3 seconds per unit of drop height, e.g. 0.15 s for the default 0.5. It
        // does not depend on fallingDuration.
        yield return new WaitForSeconds(falling * 0.3f);
        
        onConflictFloor?.Invoke();

        MonoSingleton<InputManager>.Instance.Vibrate(0.25f, 0.35f, 0.2f);

    }

    private void FinishState()
    {
        if (!Parent.FSM.GetBool("IsGameClear")) //Do Not Return Back to Cleaning State
            Parent.FSM.ChangeState((int)ToolStateType.Idle);
    }
}
