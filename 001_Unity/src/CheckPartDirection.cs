/*
 * Each frame, sorts how a part is turned relative to the main camera and reports the result
 * through OnChangeState. Every test takes the signed angle between the camera's forward and one of
 * the part's axes, around the camera's up, and compares its size with a serialized limit. With
 * block on, Update first gives None when the part's up or forward lies close to the view
 * direction. Otherwise UpdateState picks a state. SetState raises the event only on a real change,
 * and Start must cache the camera before Update runs.
 */
using UnityEngine;
using UnityEngine.Events;

public class CheckPartDirection : MonoBehaviour
{   
    [SerializeField]
    private Transform objTransform;
    [SerializeField]
    bool block = true;
    [SerializeField]
    float downBlock = 70;
    [SerializeField]
    float leftBock = 35;

    [SerializeField]
    float forward = 30;
    [SerializeField]
    float backward = 30;
    [SerializeField]
    float down = 60;
    [SerializeField]
    float left = 90;
    
    Transform mainCam;
    CameraInteractionState state = CameraInteractionState.None;
    [SerializeField]
    float right = 0;
    [SerializeField]
    UnityEvent<CameraInteractionState> OnChangeState;

    public enum CameraInteractionState
    {
        None = 0,
        Forward,
        Back,
        Right,
        Top,
        Left,
        Count,
    }
    private void Start()
    {
        mainCam = Camera.main.transform;
    }
    private void Update()
    {
        if (block)
        {
            // Example with downBlock 70: an up axis 50 degrees off the view direction gives |50| <
            // 70, so the state becomes None.
            float t = CheckDir(objTransform.up);
            float t2 = CheckDir(objTransform.forward);
            if (CheckAngleABS(t, downBlock) || CheckAngleABS(t2, leftBock))
            {
                SetState(CheckPartDirection.CameraInteractionState.None);
            }
            else
            {
                UpdateState();
            }
        }
        else
        {
            UpdateState();
        }
    }  
    float CheckDir(Vector3 dir)
    {
        // The size of the result is the full angle between the two vectors, 0 to 180; the camera's
        // up axis only supplies the sign.
        return Vector3.SignedAngle(mainCam.transform.forward, dir, mainCam.transform.up);
    }
    bool CheckAngleABS(float angle, float max)
    {
        return Mathf.Abs(angle) < max;
    }
    void UpdateState()
    {
        float t = CheckDir(-objTransform.up);
        float t2 = CheckDir(-objTransform.forward);
        float t3 = CheckDir(objTransform.forward);
        float t4 = CheckDir(objTransform.right);
        float t5 = CheckDir(-objTransform.right);

        // Tests run in a fixed order and the first match wins, so the +right and -right checks
        // take priority over the up and forward ones; the limit named forward yields Back and
        // backward yields Forward.
        if (CheckAngleABS(t4, forward))
        {
            SetState(CheckPartDirection.CameraInteractionState.Back);
        }
        else if (CheckAngleABS(t5, backward))
        {
            SetState(CheckPartDirection.CameraInteractionState.Forward);
        }
        else if (CheckAngleABS(t, down))
        {
            SetState(CheckPartDirection.CameraInteractionState.Top);
        }
        else if (CheckAngleABS(t2, left))
        {
            SetState(CheckPartDirection.CameraInteractionState.Right);
        }
        else if (CheckAngleABS(t3, right))
        {
            SetState(CheckPartDirection.CameraInteractionState.Left);
        }
        else
        {
            // When no limit is met, the closer of +right and -right decides: t4 = 50 and t5 = -130
            // gives 130, not under 50, so Back.
            if(Mathf.Abs(t5) < Mathf.Abs(t4))
            {
                SetState(CheckPartDirection.CameraInteractionState.Forward);
            }
            else
            {
                SetState(CheckPartDirection.CameraInteractionState.Back);
            }
        }
    }
    void SetState(CameraInteractionState val)
    {
        if (state == val)
        {
            return;
        }
        state = val;
        OnChangeState?.Invoke(state);
    }
}
