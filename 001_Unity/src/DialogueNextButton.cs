/*
 * Shows or hides the next-line indicator and tints its image; it starts hidden and hides again at
 * every dialogue start, and showing it is left to other code.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogueNextButton : MonoBehaviour
{
    [SerializeField]
    private GameObject visual;
    [SerializeField]
    private Image visualImage;

    void Start()
    {
        Disappear();
        EventManager.StartListening(EventName.OnDialogueStart, Disappear);
    }

    public void Appear()
    {
        visual.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        visual.gameObject.SetActive(false);
    }

    public void SetColor(Color color)
    {
        visualImage.color = color;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueStart, Disappear);
    }
}
