/*
 * Toggles a part between a recorded local position and that position plus an offset, tweening over
 * translateDuration. On and Off both flip the state, and the editor buttons record and preview the
 * two positions.
 */
using UnityEngine;
using DG.Tweening;
using Sirenix.OdinInspector;

public class PartTranslate : MonoBehaviour, IAntiquePart
{    
    private bool toggle;
    [SerializeField] private Transform targetPart;
    [SerializeField] private Vector3 targetDir;
    [SerializeField] private Vector3 firstPosition;
    [SerializeField] private float translateDuration = 1f;

    public void Off()
    {
        Rotate();
    }

    public void On()
    {
        Rotate();
    }

    public void Rotate()
    {
        // toggle is read before it flips. False moves out to firstPosition + targetDir; true moves
        // back to firstPosition.
        if (toggle)
        {
            targetPart.DOLocalMove(firstPosition, translateDuration);
        }
        else
        {
            targetPart.DOLocalMove(firstPosition+targetDir, translateDuration);
        }

        toggle = !toggle;
    }

    [Button, DisableInPlayMode]
    private void RecordFirstPosition()
    {
        firstPosition = targetPart.localPosition;
    }

    [Button, DisableInPlayMode]
    private void RecordTargetPosition()
    {
        // Stored as an offset from firstPosition, so record the first position before this one.
        targetDir = targetPart.localPosition - firstPosition;
    }

    [Button]
    private void TranslateFirstState() {
        targetPart.localPosition = firstPosition;
    }
    
    [Button]
    private void TranslateTargetState() {
        targetPart.localPosition = firstPosition+targetDir;
    }
}
