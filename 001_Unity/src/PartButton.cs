/*
 * Moves a button between a raised local position, firstPos, and a pressed one, recordedPos, when
 * On or Off is called. Each move overshoots past recordedPos by pressDistance along the line from
 * firstPos before settling. Off reads the attached AntiquePart's message. When PartTheOnly has
 * written its type name there, the button goes straight back up instead, and the message is then
 * cleared. The private Record and Set helpers copy between the transform and the two stored
 * positions.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;

public class PartButton : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Vector3 firstPos = Vector3.zero;
    [SerializeField]
    private Vector3 recordedPos = Vector3.zero;

    [Header("Press Property")]
    [SerializeField]
    private float pressDuration = 0.2f;
    [SerializeField]
    private float pressDistance = 0.07f;

    [Header("Animation Ease")]
    [SerializeField]
    private Ease pressEase;
    [SerializeField]
    private Ease resetEase;
    [SerializeField]
    private Ease forceResetEase;

    [SerializeField]
    private UnityEvent toggleOn;
    [SerializeField]
    private UnityEvent toggleOff;

    [SerializeField]
    private UnityEvent onButtonDown;
    [SerializeField]
    private UnityEvent onButtonUp;
    [SerializeField]
    private UnityEvent onForceUp;

    AntiquePart part;
    Vector3 firstLocalPos;
    private void Start()
    {
        part = GetComponent<AntiquePart>();
        firstLocalPos = transform.localPosition;
    }
    public void On()
    {
        // Killing running tweens first keeps the new sequence from fighting one still playing from
        // an earlier On or Off.
        transform.DOKill();

        Sequence seq = DOTween.Sequence();
        Vector3 dir = (recordedPos - firstPos).normalized;
        // Example: firstPos (0,0,0), recordedPos (0,-0.05,0) and pressDistance 0.07 give target
        // (0,-0.12,0); with pressDuration 0.2 the dip takes 0.14 s and the settle 0.06 s.
        Vector3 target = recordedPos + dir * pressDistance;

        transform.localPosition = firstPos;
        seq.Append(transform.DOLocalMove(target, pressDuration * 0.7f).SetEase(pressEase));
        seq.Append(transform.DOLocalMove(recordedPos, pressDuration * 0.3f).SetEase(resetEase));

        seq.Play();

        toggleOn?.Invoke();
        onButtonDown?.Invoke();
    }
    public void Off()
    {

        transform.DOKill();

        Sequence seq = DOTween.Sequence();
        Vector3 dir = (recordedPos - firstPos).normalized;
        Vector3 target = recordedPos + dir * pressDistance;

        if( part.Message == typeof(PartTheOnly).ToString())
        {
            seq.Append(transform.DOLocalMove(firstPos, pressDuration).SetEase(forceResetEase));
            onForceUp?.Invoke();
        }
        else
        {
            // Normal release: snap to the pressed spot, dip to the overshoot in 30% of the
            // duration, then rise to firstPos in the remaining 70%.
            transform.localPosition = recordedPos;
            seq.Append(transform.DOLocalMove(target, pressDuration * 0.3f).SetEase(Ease.InQuart).SetEase(pressEase));
            seq.Append(transform.DOLocalMove(firstPos, pressDuration * 0.7f).SetEase(resetEase));
            onButtonUp?.Invoke();
        }

        part.SetMessage("");

        toggleOff?.Invoke();

        seq.Play();


    }

    void RecordFirstPos()
    {
        firstPos = transform.localPosition;
    }
    void RecordPos()
    {
        recordedPos = transform.localPosition;
    }

    void SetFirstPos()
    {
        transform.localPosition = firstPos;
    }
    void SetRecordPos()
    {
        transform.localPosition = recordedPos;
    }
}
