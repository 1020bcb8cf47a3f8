/*
 * Handles the "Hold" command: a positive number of seconds disables the dialogue next area for
 * that long once the current line finishes writing.
 */
using System.Collections;
using UnityEngine;

public class HoldCommand : MonoBehaviour
{
    [SerializeField]
    private DialogueCommandController commandCtrl;
    [SerializeField]
    private LineView lineView;
    [SerializeField]
    private DialogueNextArea dialogueNextButton;

    private float duration; 
    void Start()
    {
        commandCtrl.AddCommandHandler("Hold", Hold);
    }

    void Hold(string[] param)
    {
        if (param.Length == 0) 
            return;

        // A value that can't be parsed leaves duration at 0, so nothing is held.
        float.TryParse(param[0], out duration);
        if(duration > 0)
        {
            lineView.OnComplete += OnCompleteLine;
        }
    }

    void OnCompleteLine()
    {
        StartCoroutine(Logic());
        // Unsubscribing here makes the hold apply to a single line only.
        lineView.OnComplete -= OnCompleteLine;
    }

    IEnumerator Logic()
    {
        dialogueNextButton.SetButtonEnabled(false);
        yield return new WaitForSeconds(duration);
        dialogueNextButton.SetButtonEnabled(true);
    }
}
