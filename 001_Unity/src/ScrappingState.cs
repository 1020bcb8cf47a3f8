/*
 * Scraper state that removes barnacles during forward strokes. On entry, a coroutine samples mouse
 * motion and labels each stroke forward, backward or none, firing the matching start and stop
 * UnityEvents when the label changes. It also subscribes to the detector's enter, stay and exit
 * callbacks. Barnacles touched during a forward stroke go into dirDict. Recorded barnacles are
 * damaged and forgotten as contact stays or ends during that stroke, or in OnChildUpdate once the
 * cursor has passed them. After maxCount removals the state stops accepting hits until a backward
 * stroke clears the record and the counter. Exiting unsubscribes and stops the coroutine. It also
 * fires the stop event for the current stroke and, if barnacles were removed, onEndWithBarnacles.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

public class ScrappingState : BaseFillState
{
    /// <summary>
    /// None is 2 and Count is 3, so the event arrays have an unassigned slot at index 2. Invoking
    /// with ?. on that slot does nothing.
    /// </summary>
    private enum Direction
    {
        Forward = 0,
        Backward = 1,
        None,
        Count
    }

    [SerializeField, Range(0, 90)] private float scrappingAngle = 45f;
    /// <summary>
    /// Holds the barnacles eligible for removal; only the keys are used.
    /// </summary>
    private Dictionary<GameObject, bool> dirDict = new Dictionary<GameObject, bool>();
    [SerializeField] private BarnacleDetector scrapperCollider;
    private Direction direction = Direction.None;

    private Vector3 vDirection = Vector3.zero;
    
    private UnityEvent[] startAction = new UnityEvent[(int)Direction.Count];
    private UnityEvent[] stopAction = new UnityEvent[(int)Direction.Count];

    [SerializeField] private UnityEvent onStartMovingForward;
    [SerializeField] private UnityEvent onStopMovingForward;
    [SerializeField] private UnityEvent onStartMovingBackward;
    [SerializeField] private UnityEvent onStopMovingBackward;

    [SerializeField] private UnityEvent onRemoveBarnacle;
    [SerializeField] private UnityEvent onEndWithBarnacles;

    private Vector3 MousePoint => MonoSingleton<InputManager>.Instance.MousePosition;

    private int fallingCnt;
    public int maxCount = 4;

    protected override void OnChildStart()
    {
        mainCam = Camera.main;
        this.startAction[0] = onStartMovingForward;
        this.startAction[1] = onStartMovingBackward;
        this.stopAction[0] = onStopMovingForward;
        this.stopAction[1] = onStopMovingBackward;
        // Only the backward start event has this listener, so beginning a backward stroke clears
        // the recorded barnacles and the removal count.
        this.startAction[1].AddListener(ResetFallingCnt);
    }
    
    private Camera mainCam;
    protected override void OnChildEnter()
    {
        StartCoroutine(CheckDirection());
        this.scrapperCollider.OnBarnacleEnter += OnBarnacleEnter;
        this.scrapperCollider.OnBarnacleStay += OnBarnacleStay;
        this.scrapperCollider.OnBarnacleExit += OnBarnacleExit;
        this.scrapperCollider.gameObject.SetActive(true);
        this.interactable = true;
    }

    protected override void OnChildExit()
    {
        this.scrapperCollider.OnBarnacleEnter -= OnBarnacleEnter;
        this.scrapperCollider.OnBarnacleStay -= OnBarnacleStay;
        this.scrapperCollider.OnBarnacleExit -= OnBarnacleExit;
        StopAllCoroutines();
        this.scrapperCollider.gameObject.SetActive(false);
        // Fires before direction is reset, so a stroke still in progress gets its stop event.
        this.stopAction[(int)direction]?.Invoke();
        direction = Direction.None;
        if (fallingCnt > 0)
        {
            onEndWithBarnacles?.Invoke();
        }
        ResetFallingCnt();
        vDirection = Vector3.zero;
    }

    private Vector3 blockScreenPos = Vector3.zero;

    protected override void OnChildUpdate()
    {
        
        if (direction == Direction.Forward)
        {
            // Iterates over a copy of the keys, so Detach can remove entries from dirDict during
            // the loop.
            var list = dirDict.Keys.ToList();
            list.OrderBy(x =>
            {
                return Vector3.Distance(x.transform.position, mainCam.transform.position);
            });
            
            foreach (var x in list)
            {
                if (!interactable)
                {
                    dirDict.Clear();
                }

                if (x == null)
                {
                    continue;
                }

                // Gives the angle between the cursor-to-barnacle vector and the camera's up axis.
                // A barnacle directly below the cursor gives 180 and is detached; one directly
                // above gives 0 and stays.
                var signedAngle = Mathf.Abs(Vector3.SignedAngle(x.transform.position - Parent.CursorObject.position,
                    mainCam.transform.up, mainCam.transform.up));
                if (signedAngle >= 90f)
                {
                    Detach(x);
                }
            }
        }

        if (interactable)
        {
            // Records CleanManager's mouse point only while hits are still accepted.
            blockScreenPos = MonoSingleton<CleanManager>.Instance.MousePoint;
        }
    }
    
    /// <summary>
    /// Every 0.05 s it checks mouse motion; a delta with squared length under 0.001 counts as
    /// stopped and fires the stop event for the current direction; a larger one sets the
    /// direction.
    /// </summary>
    private IEnumerator CheckDirection()
    {
        var wait = new WaitForSeconds(0.05f);
        // The baseline moves only while the mouse rests, so delta grows across a whole stroke.
        var prevMouse = MousePoint;

        while (true)
        {
            var delta = prevMouse - MousePoint;
            if (delta.sqrMagnitude < 0.001f)
            {
                this.stopAction[(int)direction]?.Invoke();
                direction = Direction.None;
                prevMouse = MonoSingleton<CleanManager>.Instance.MousePoint;
                vDirection = Vector3.zero;
                // While resting it polls every frame rather than every 0.05 s, so a new stroke is
                // noticed at once.
                yield return null;
                continue;
            }

            // The stroke since the mouse last rested: within scrappingAngle of the screen's up it
            // is forward, of its down backward.
            vDirection = -delta;
            // With scrappingAngle 45, a stroke of (1, 1) is exactly 45 degrees from up and counts
            // as forward, while (1, 0) is 90 degrees from both up and down and counts as none.
            var next = Vector2.Angle(vDirection, Vector2.up) <= scrappingAngle ? Direction.Forward
                : Vector2.Angle(vDirection, Vector2.down) <= scrappingAngle ? Direction.Backward : Direction.None;
            if (next != direction)
            {
                this.stopAction[(int)direction]?.Invoke();
                direction = next;
                this.startAction[(int)direction]?.Invoke();
            }

            yield return wait;
        }
    }

    private void OnBarnacleEnter(Collision collision)
    {
        // Barnacles touched outside a forward stroke are never recorded, so stay and exit ignore
        // them.
        if (direction != Direction.Forward)
        {
            return;
        }

        dirDict[collision.gameObject] = true;
    }

    private bool IsFalling(Vector3 barnaclePos)
    {
        // The position argument is not read; the answer depends only on the current stroke
        // direction.
        return direction == Direction.Forward;
    }

    private void OnBarnacleStay(Collision collision)
    {
        if (!dirDict.ContainsKey(collision.gameObject))
        {
            return;
        }
        
        if (IsFalling(collision.transform.position))
        {
            Detach(collision.gameObject);
        }
    }
    
    private void OnBarnacleExit(Collision collision)
    {
        if (!dirDict.ContainsKey(collision.gameObject))
        {
            return;
        }
        
        if (IsFalling(collision.transform.position))
        {
            Detach(collision.gameObject);
            return;
        }

        // Leaving contact outside a forward stroke forgets the barnacle without damaging it.
        dirDict.Remove(collision.gameObject);
    }

    private void Detach(GameObject barnacleObj)
    {
        // The membership check makes each recorded barnacle count at most once until it is
        // recorded again.
        if (dirDict.ContainsKey(barnacleObj))
        {
            // A damage of 10 is more than the barnacle's health range allows, so this is always
            // the lethal blow. vDirection supplies the direction of the knock.
            barnacleObj.GetComponent<Barnacle>().Damage(this.vDirection, 10);
            onRemoveBarnacle.Invoke();
            fallingCnt++;
            dirDict.Remove(barnacleObj);

            // With maxCount 4, the fourth removal turns off interaction; the counter is then
            // zeroed at once and stays 0 after later removals.
            if (fallingCnt >= maxCount)
            {
                this.interactable = false;
            }

            if (!interactable)
            {
                fallingCnt = 0;
            }
        }
    }

    private void ResetFallingCnt()
    {
        dirDict.Clear();
        fallingCnt = 0;
    }
}
