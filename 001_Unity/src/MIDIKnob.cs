/*
 * Sets up a knob according to the side the camera views it from. From the top, the knob takes
 * raycast input. From any other side, raycasting is off, and the rotation axis and reverse flag
 * are chosen for that side.
 */
using UnityEngine;

public class MIDIKnob : MonoBehaviour
{
    [SerializeField]
    private PartKnob partKnob;
    public void OnChangeState(CheckPartDirection.CameraInteractionState state)
    {
        if (state == CheckPartDirection.CameraInteractionState.Top)
        {
            partKnob.Raycast = true;
        }
        else
        {
            partKnob.Raycast = false;

            // Left and right share the -X axis without reversal. Forward and back use -Z and
            // differ only in ReverseRotate.
            if (state == CheckPartDirection.CameraInteractionState.Right || state == CheckPartDirection.CameraInteractionState.Left)
            {
                partKnob.Axis = -Vector3.right;
                partKnob.ReverseRotate = false;
            }
            else
            {
                partKnob.Axis = -Vector3.forward;

                // A state other than Forward or Back reaching this branch leaves ReverseRotate as
                // it was.
                if (state == CheckPartDirection.CameraInteractionState.Forward)
                {
                    partKnob.ReverseRotate = true;
                }
                else if (state == CheckPartDirection.CameraInteractionState.Back)
                {
                    partKnob.ReverseRotate = false;
                }
            }
        }
    }
}
