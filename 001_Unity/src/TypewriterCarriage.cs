/*
 * Moves a typewriter carriage along local X between -maxDistance and +maxDistance with DOTween.
 * Each key press steps it toward +maxDistance; the handle sends it back to -maxDistance over a
 * duration set by the handle speed; a clear action lerps it to a fixed offset. Normalize reports
 * the position from 1 at -maxDistance down to 0 at +maxDistance, and key sounds read it. isMax
 * keeps the reached-the-end event to one firing per return.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class TypewriterCarriage : MonoBehaviour
{
    [SerializeField] private float maxDistance = 2.0f;
    
    [SerializeField] private float keyMoveDuration = 0.3f;
    [SerializeField] private float moveDistance = 0.1f;

    [SerializeField] private AnimationCurve animCurve;
    
    [SerializeField] private float handleSpeed = 1.0f;
    [SerializeField] private AnimationCurve handleAnimCurve;

    [SerializeField] private UnityEvent onMoveOnce;
    [SerializeField] private UnityEvent onMoveToMax;
    [SerializeField] private UnityEvent onReturnComplete;
    
    private bool isMax;

    [SerializeField] private float onClearReturnOffset = -0.3f;
    [SerializeField] private AnimationCurve onClearReturnCurve;

    // 글씨 칠때마다 이동
    public void DOMove()
    {
        // Reads the live position, so a press during a running step tween steps on from wherever
        // that tween has got to.
        var curPosX = transform.localPosition.x;
        
        // 최대 이동 거리 제한
        var nextPosX = Mathf.Clamp(curPosX + moveDistance, -maxDistance, maxDistance);
        
        // animation 커브 따라 움직임
        transform.DOLocalMoveX(nextPosX, keyMoveDuration).SetEase(animCurve);

        // Example with maxDistance 2 and moveDistance 0.1: from 1.95 the target clamps to 2.0, so
        // onMoveToMax fires. Further presses stay at 2.0 and skip onMoveOnce because nothing
        // moved.
        if (!isMax && nextPosX >= maxDistance - 0.01f)
        {
            onMoveToMax?.Invoke();
            isMax = true;
        }

        if (Mathf.Abs(curPosX - nextPosX) > 0.01f)
        {
            onMoveOnce?.Invoke();
        }
    }

    // Handle 을 밀어서 다시 제자리로 돌아감
    public void ResetMovement(System.Action onComplete = null)
    {
        IEnumerator MoveCarriage(float duration)
        {
            yield return new WaitForSeconds(duration);
            onComplete?.Invoke();
        }

        // 이동해야하는 거리 계산
        var dir = Mathf.Abs(transform.localPosition.x - (-maxDistance));

        if (dir > 0.01f)
        {
            // 핸들 속력으로 이동 시간 계산
            var duration = dir / handleSpeed;
            // For example, from x = 2 with maxDistance 2 and handleSpeed 1 the distance is 4, so
            // the return takes 4 seconds. The caller's callback fires after the same time.
            transform.DOLocalMoveX(-maxDistance, duration)
                .SetEase(handleAnimCurve)
                .OnComplete(onReturnComplete.Invoke);
            StartCoroutine(MoveCarriage(duration));
            isMax = false;
        }
        else
        {
            // When the carriage is already home, the callback still runs, immediately, so callers
            // always get it.
            onComplete?.Invoke();
        }
    }

    public void OnClearCarriageReturn()
    {
        // t advances by real seconds, so the move lasts about one second at any frame rate,
        // following onClearReturnCurve.
        IEnumerator ReturnTo(float initialX)
        {
            var t = 0.0f;
            while (t < 1.0f)
            {
                var lerpX = Mathf.Lerp(initialX, onClearReturnOffset, onClearReturnCurve.Evaluate(t));
                var curPos = transform.localPosition;
                curPos.x = lerpX;

                transform.localPosition = curPos;
                
                t += Time.deltaTime;
                yield return null;
            }
        }
        StartCoroutine(ReturnTo(transform.localPosition.x));
    }

    public float Normalize()
    {
        // Maps x to a 0 to 1 value, inverted: x = -maxDistance gives 1, x = 0 gives 0.5 and x =
        // +maxDistance gives 0.
        return (-transform.localPosition.x / maxDistance + 1) * 0.5f;
    }
}
