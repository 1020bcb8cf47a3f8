/*
 * Performs a single awl strike when the state is entered. A mouse ray against antiqueLayer finds
 * the hit point and, if the collider is tagged Clod and its layer is in clodLayerMask, the clod as
 * well. With a clod, a DOTween sequence winds up the pivot, thrusts it to the hit point, damages
 * the clod, shakes the camera, returns the pivot and then switches to Unuse. A hit without a clod
 * plays a shorter fail animation, and a miss plays neither animation. OnExit clears the clod and
 * the hit point and unblocks object rotation.
 */
using DG.Tweening;
using UnityEngine;

public class AwlUseState : ToolState
{
    /// <summary>
    /// Vector3.zero means no hit, so a hit exactly at the world origin is treated the same way.
    /// </summary>
    Vector3 hitPoint = Vector3.zero;
    Camera mainCam;

    #region Parameter

    [Header("Function")]
    [SerializeField] LayerMask clodLayer;
    [SerializeField] LayerMask antiqueLayer;
    private Paint Paint => Parent.Paint;

    [SerializeField]
    private int damage = 1;

    private Clod curClod;

    [Header("Animation")]
    [SerializeField] Transform pivot;
    [SerializeField] Ease chargeEase;
    [SerializeField] Ease moveEase;
    [SerializeField] Ease moveBackEase;
    [SerializeField] Ease failEase;
    [SerializeField, Range(0f, 1f)] float chargeDuration = .2f;
    [SerializeField, Range(0f, 1f)] float moveDuration = 1f;
    [SerializeField] float failMultiplier = 1f;

    [Header("Camera")]
    [SerializeField] float shakeDuration = .3f;
    [SerializeField] float shakeStrength = 1f;

    [SerializeField]
    private LayerMask clodLayerMask;

    #endregion

    private void Start()
    {
        mainCam = Camera.main;
    }

    public override void OnEnter()
    {
        base.OnEnter();
        Cursor.visible = false;
        Parent.SetCursorFollow();
        EventManager.TriggerEvent(EventName.OnObjectRotateBlock);

        // The raycast must run first so that curClod and hitPoint are set before the animation is
        // chosen.
        RaycastOnClod();
        if (curClod)
            RemovingClodAnimation();
        else if (hitPoint.sqrMagnitude != 0)
            FailAnimation();
    }

    public override void OnExit()
    {
        base.OnExit();
        EventManager.TriggerEvent(EventName.OnObjectRotateUnBlock);

        Cursor.visible = true;
        curClod = null;
        hitPoint = Vector3.zero;
    }

    #region Raycast & CleanAction

    /// <summary>
    /// Pushes the hit into the shader cursor and Paint's last position.
    /// </summary>
    void UpdateLastPos(RaycastHit hitInfo)
    {
        Paint.ShaderCtrl.UpdateCursor(hitInfo.point, hitInfo.normal);
        Paint.UpdateLastPos(hitInfo);
    }

    void RaycastOnClod()
    {
        RaycastHit hitInfo;
        if (Physics.Raycast(mainCam.ScreenPointToRay(MonoSingleton<InputManager>.Instance.MousePosition), out hitInfo,
            100, antiqueLayer))
        {
            // The layer bit test works like this: layer 8 gives 1 << 8 = 256, which is non-zero
            // against the mask only if that layer is included; the collider must also lie on
            // antiqueLayer to be hit at all.
            if (hitInfo.collider.CompareTag("Clod") &&
                ((1 << hitInfo.collider.gameObject.layer) & clodLayerMask) != 0)
                curClod = hitInfo.collider.GetComponentInParent<Clod>();
            hitPoint = hitInfo.point;
            UpdateLastPos(hitInfo);
        }
    }

    private void Damage()
    {
        // Unity's null check also covers a clod destroyed before this callback runs; in that case
        // the tool moves to Deselected.
        if (curClod == null)
            Parent.FSM.ChangeState(ToolStateName.Deselected);
        else
            curClod.Damaged(damage);
    }

    #endregion

    #region Animation

    void RemovingClodAnimation()
    {
        var seq = DOTween.Sequence();
        var origin = pivot.localPosition;
        // Wind-up point 0.4 units along pivot.up from the starting local position.
        var charge = origin + pivot.up * .4f;

        seq.Append(pivot.DOLocalMove(charge, chargeDuration).SetEase(chargeEase));
        // The thrust moves in world space to the stored hit point.
        seq.Append(pivot.DOMove(hitPoint, moveDuration).SetEase(moveEase));
        seq.AppendCallback(Damage);
        seq.AppendCallback(() =>
            Camera.main.transform.DOShakePosition(shakeDuration, shakeStrength, 10, 90, false, true));
        seq.Append(pivot.DOLocalMove(origin, moveDuration).SetEase(moveBackEase));
        seq.AppendInterval(0.3f);
        // With the defaults, the whole sequence takes 0.2 + 1 + 1 + 0.3 = 2.5 seconds before the
        // state changes.
        seq.AppendCallback(ChangeState);
        seq.Play();
    }

    void FailAnimation()
    {
        var seq = DOTween.Sequence();
        var origin = pivot.localPosition;
        var charge = origin + pivot.up * .4f;
        // Shortens the wind-up and thrust to 80%, for example 0.2 to 0.16 seconds and 1 to 0.8
        // seconds; the return instead scales by failMultiplier.
        var failCompensation = .8f;

        seq.Append(pivot.DOLocalMove(charge, chargeDuration * failCompensation).SetEase(chargeEase));
        seq.Append(pivot.DOMove(hitPoint, moveDuration * failCompensation).SetEase(moveEase));
        seq.Append(pivot.DOLocalMove(origin, moveDuration * failMultiplier).SetEase(failEase));
        seq.AppendInterval(0.2f);
        seq.AppendCallback(ChangeState);
        seq.Play();
    }

    void ChangeState()
    {
        Parent.FSM.ChangeState(ToolStateName.Unuse);
    }

    #endregion
}
