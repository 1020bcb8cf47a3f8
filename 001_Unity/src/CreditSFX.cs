/*
 * Plays the title sound effect or the ending-credits BGM through the AudioManager singleton.
 * Starting the BGM also raises onBGMStart so listeners can begin in sync with it.
 */
using POP.Sound;
using UnityEngine;
using UnityEngine.Events;

public class CreditSFX : MonoBehaviour
{
    [SerializeField] private AudioEvent titleAppear;
    [SerializeField] private AudioEvent endingCreditBGM;
    [SerializeField] private UnityEvent onBGMStart;

    private void PlaySound()
    {
        SerializedMonoSingleton<AudioManager>.Instance.Play(titleAppear);
    }

    private void PlayBGM()
    {
        SerializedMonoSingleton<AudioManager>.Instance.PlayBGM(endingCreditBGM);
        onBGMStart?.Invoke();
    }
}
