/*
 * Counts overlapping ocarina plays through OnPlayStart and OnPlayStop. The first start switches
 * the BGM effect to OcarinaInteraction. Once the count is back to zero and releaseTime seconds
 * pass, it switches back to Default. Game clear sends MusicSFX, and destruction restores Default.
 */
using UnityEngine;
using UnityEngine.Events;

public class OcarinaInteractionHandler : MonoBehaviour
{
    [SerializeField] int playCount;

    [SerializeField] float releaseTime = 3f;
    bool muteBGM;
    float timer;
    private void Awake() {
        EventManager.StartListening(EventName.OnGameClear, StartMusic);
    }


    public void StartMusic()
    {
        //메인 브금 줄어듬
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.MusicSFX);
    }
    private void Update() {

        // The timer is reset on every stop. With releaseTime 3, Default is sent about 3s after the
        // last stop, unless a new start raises the count first.
        if (muteBGM && playCount == 0)
        {
            timer += Time.deltaTime;
            if (timer > releaseTime)
            {
                EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
                muteBGM = false;
            }
            
        }

    }
    public void OnPlayStart()
    {
        if (playCount == 0)
        {
            //메인 브금 줄어듬
            EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.OcarinaInteraction);
            muteBGM = true;
        }
        // Starts and stops must come in pairs. An extra stop leaves the count below zero, and then
        // Update never restores Default.
        playCount++;
    }
    public void OnPlayStop()
    {
        playCount--;
        timer = 0f;
    }

    private void OnDestroy() {
        EventManager.StopListening(EventName.OnGameClear, StartMusic);
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
    }
}
