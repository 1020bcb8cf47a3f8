/*
 * Sets up the music box knob by camera side: raycast input only from the top, and from other sides
 * a fixed axis and reverse flag.
 */
using UnityEngine;

public class MusicBoxKnob : MonoBehaviour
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

            // Left and right use the -X axis reversed. Every other non-top side uses -Z without
            // reversal.
            if (state == CheckPartDirection.CameraInteractionState.Right || state == CheckPartDirection.CameraInteractionState.Left)
            {
                partKnob.Axis = -Vector3.right;
                partKnob.ReverseRotate = true;
            }
            else
            {
                partKnob.Axis = -Vector3.forward;
                partKnob.ReverseRotate = false;
            }
        }
    }
}
