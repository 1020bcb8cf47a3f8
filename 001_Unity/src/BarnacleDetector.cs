/*
 * Lives under the tool visual and counts collisions with objects tagged "Barnacle". It raises
 * events on each enter, stay and exit, plus one when the count goes from 0 to 1 and one when it
 * returns to 0. Each frame it pins its rotation to its parent's, so physics contacts cannot turn
 * it. SetFirstPosAndRot snaps it back to the local pose recorded in Awake.
 */
using System;
using UnityEngine;

public class BarnacleDetector : MonoBehaviour
{
    private readonly string BARNACLE_TAG = "Barnacle";

    public Action<Collision> OnBarnacleEnter
    {
        get;
        set;
    }

    public Action<Collision> OnBarnacleExit
    {
        get;
        set;
    }

    public Action<Collision> OnBarnacleStay
    {
        get;
        set;
    }

    public Action<Collision> OnFirstBarnacleEnter
    {
        get;
        set;
    }

    public Action<Collision> OnLastBarnacleExit
    {
        get;
        set;
    }

    /// <summary>
    /// Counts enter events minus exit events for tagged colliders, so an object whose tag changes
    /// while in contact is not subtracted on exit.
    /// </summary>
    [SerializeField] private int barnacleCount;

    public int BarnacleCount => barnacleCount;
    public bool IsOverlapBarnacle => BarnacleCount > 0;

    private Vector3 firstPosition;
    private Quaternion firstRotation;
    private Transform targetVisual;

    /// <summary>
    /// Measures how far collisions have pushed the collider from its starting local position.
    /// </summary>
    public float DistanceFromFirstPos => Vector3.Distance(transform.localPosition, firstPosition);

    private void Awake()
    {
        targetVisual = this.transform.parent;
        firstPosition = this.transform.localPosition;
        firstRotation = this.transform.localRotation;
    }

    private void Update()
    {
        Quaternion quaternion = firstRotation;
        // The parent's rotation times the starting local rotation gives the same world rotation as
        // that local rotation, which cancels any spin from contacts.
        transform.rotation = targetVisual.rotation * quaternion;
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag(this.BARNACLE_TAG))
        {
            this.barnacleCount++;
            OnBarnacleEnter?.Invoke(other);
            
            // Fires after the general enter event, and only on the 0-to-1 transition.
            if (this.barnacleCount == 1)
            {
                OnFirstBarnacleEnter?.Invoke(other);
            }
        }
    }

    private void OnCollisionStay(Collision other)
    {
        if (other.gameObject.CompareTag(this.BARNACLE_TAG))
        {
            OnBarnacleStay?.Invoke(other);
        }
    }

    private void OnCollisionExit(Collision other)
    {
        if (other.gameObject.CompareTag(this.BARNACLE_TAG))
        {
            this.barnacleCount--;
            OnBarnacleExit?.Invoke(other);
            
            // Fires after the general exit event, once the last tagged contact has ended.
            if (this.barnacleCount == 0)
            {
                OnLastBarnacleExit?.Invoke(other);
            }
        }
    }

    public void SetFirstPosAndRot()
    {
        transform.localPosition = firstPosition;
        transform.localRotation = firstRotation;
    }
}
