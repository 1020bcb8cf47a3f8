/*
 * Drives a typewriter key. A press advances the carriage, plays the key and arm animations and
 * raises an event, and presses closer together than a minimum gap are dropped. A separate
 * component picks the key-down sound from where the carriage sits.
 */
using UnityEngine;
using UnityEngine.Events;
using POP.Sound;

public class KeyCapClickSound : MonoBehaviour
{
    [SerializeField] private AudioEvent pushAE_carriage;
    [SerializeField] private AudioEvent pushAE_solo;
    [SerializeField] private AudioEvent releaseAE;
    
    [SerializeField] private TypewriterCarriage carriage;

    public void PlayKeyDownSound()
    {
        // Normalize returns 0 when the carriage is at +maxDistance, the furthest that typing
        // pushes it. The solo sound plays there and the carriage sound plays everywhere else.
        if (carriage.Normalize() <= 0.001f)
        {
            SerializedMonoSingleton<AudioManager>.Instance?.Play(pushAE_solo);
        }
        else
        {
            SerializedMonoSingleton<AudioManager>.Instance?.Play(pushAE_carriage);
        }
    }

    public void PlayKeyUpSound()
    {
        SerializedMonoSingleton<AudioManager>.Instance?.Play(releaseAE);
    }
}

public class PartKeyCap : MonoBehaviour, IAntiquePart
{
    private readonly string ARM_ANIM = "Anim_Antique_TypeWriter_KeyArm_UpDown";
    [SerializeField] private TypewriterCarriage carriage;
    [SerializeField] private float delay;
    [SerializeField] private Animation animation;
    [SerializeField] private string animationName;

    [SerializeField] private Animation armAnimation;

    /// <summary>
    /// Seconds since the last accepted press. Start sets it to delay, so the first press is
    /// accepted once one Update has pushed it past delay.
    /// </summary>
    private float timer;

    [SerializeField] private UnityEvent onClick;

    void Start()
    {
        timer = delay;
    }
    public void Off()
    {
        // On and Off behave the same: each counts as a press. A press is ignored unless more than
        // delay seconds have passed since the previous one.
        if(timer > delay){
            OnClicked();
        }
    }

    public void On()
    {
        if(timer > delay){
            OnClicked();
        }
    }

    void OnClicked()
    {
        onClick?.Invoke();
        carriage.DOMove();
        animation?.Play(animationName);
        // Restarting the timer here is what enforces the gap between presses.
        timer = 0;
        
        if (armAnimation != null)
        {
            armAnimation?.Play(ARM_ANIM);
        }
    }

    void Update()
    {
        timer += Time.deltaTime;
    }
}
