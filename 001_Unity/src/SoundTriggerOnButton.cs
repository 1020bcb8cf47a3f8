/*
 * Plays the click event from the button's onClick listener and the hover event on pointer enter.
 * Either is skipped when its event is unset, and hover sounds play only while the button is
 * interactable.
 */
using POP.Sound;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 버튼을 누르면 스스로 사운드가 재생되는 스크립트
/// </summary>
public class SoundTriggerOnButton : MonoBehaviour,IPointerEnterHandler
{
    [SerializeField]
    private Button button;
    [SerializeField]
    private AudioEvent clickEvent;
    [SerializeField]
    private AudioEvent hoverEvent;

    private void Start()
    {
        button.onClick.AddListener(TriggerEvent);
    }

    public void TriggerEvent()
    {
        if(clickEvent == null)
        {
            return;
        }

        SerializedMonoSingleton<AudioManager>.Instance.Play(clickEvent);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!button.interactable)
            return;

        if (hoverEvent == null)
        {
            return;
        }

        SerializedMonoSingleton<AudioManager>.Instance.Play(hoverEvent);
    }
}
