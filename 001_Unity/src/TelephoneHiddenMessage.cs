/*
 * Runs a hidden-message easter egg on a telephone. While the phone part is triggered, dialed
 * digits collect into a string; when it matches a fixed number, a coroutine plays a call sound for
 * callAudioDuration. If the number still matches after that, it grants an achievement, plays a
 * message sound and shows a timed sequence of localized lines through the narrative event. A
 * static flag tells other code when the sequence is active. Resetting the number, by dialing a
 * non-positive value or through the skip-success event, tears down a running sequence and restores
 * the default background-music effect.
 */
using System.Collections;
using System.Collections.Generic;
using Localization;
using UnityEngine;
using UnityEngine.Serialization;
using Sirenix.OdinInspector;
using POP.Sound;

public class TelephoneHiddenMessage : MonoBehaviour
{
    [System.Serializable]
    public struct MessagePair
    {
        /// <summary>
        /// Odin's ValueDropdown lets the inspector pick the key from the editor's localization
        /// keys.
        /// </summary>
        [ValueDropdown(nameof(GetKeys))]
        public string key;
        
        /// <summary>
        /// Seconds from the start of the sequence at which this line appears. The first entry's
        /// value is never read, because that line shows immediately.
        /// </summary>
        public float startTime;
        
        private IEnumerable<string> GetKeys()
        {
            return EditorLocalizationInfo.LocalizationKeys;
        }
    }
    
    private const string PHONE_NUMBER = "217";
    [SerializeField] private AntiquePart phone;
    
    [SerializeField] private AudioEvent callAE;
    private AudioPlayer callLoopPlayer;
    [SerializeField] private float callAudioDuration;

    [SerializeField] private float messageDelay;
    [SerializeField] private AudioEvent messageAE;

    [SerializeField] private string curNumber = "";
    private Coroutine hiddenMessageCoroutine;

    [SerializeField] private float preDelay = 1.0f;
    [SerializeField] private float fadeDuration = 3.0f;
    [SerializeField] private float snapshotDuration = 2.0f;
    [SerializeField] private List<MessagePair> messagePairs;
    
    private AudioPlayer audioPlayer;

    /// <summary>
    /// Set when the matching number is completed. Cleared when the sequence ends or is reset, or
    /// when the wait finds the number no longer matches.
    /// </summary>
    public static bool IsHiddenMessageActive { get; private set; }

    private void Start()
    {
        // Registered here and removed in OnDestroy, so a skip resets any number in progress.
        EventManager.StartListening(EventName.OnSkipSuccessUI, ResetPhoneNumber);
        IsHiddenMessageActive = false;
    }

    public bool IsInputCorrectNumber()
    {
        return curNumber == PHONE_NUMBER;
    }
    
    public void OnInputNumber(int num)
    {
        if(phone.Triggered == false){
            return;
        }
        // Positive numbers are appended as digits, and zero or below clears the entry. Digits keep
        // appending, so dialing past the match makes IsInputCorrectNumber false again.
        if (num > 0)
        {
            curNumber += num.ToString();

            if(IsInputCorrectNumber())
            {
                IsHiddenMessageActive = true;
                // WaitCall is not stored, so a reset does not stop it. Instead, the cleared number
                // makes its final check fail and no message plays.
                StartCoroutine(WaitCall());
            }
        }
        else
        {
            ResetPhoneNumber();
        }
    }

    public void ResetPhoneNumber()
    {
        curNumber = "";

        // Cleanup only runs while a message sequence is running. It clears the shown text, stops
        // the message and call audio, drops the active flag and restores the music effect.
        if (hiddenMessageCoroutine != null)
        {
            StopCoroutine(hiddenMessageCoroutine);
            EventManager<string>.TriggerEvent(EventName.OnShowNarrativeTeller, "");
            audioPlayer?.Stop();
            IsHiddenMessageActive = false;
            if (callLoopPlayer)
            {
                callLoopPlayer.Stop();
            }
            
            ResetSound();
        }
    }

    private IEnumerator WaitCall()
    {
        yield return new WaitForSeconds(preDelay);
        
        callLoopPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(callAE);
        
        yield return new WaitForSeconds(callAudioDuration);

        callLoopPlayer.Stop();
        callLoopPlayer = null;
        yield return new WaitForSeconds(messageDelay);
        
        // Checked again because the number may have been reset or extended during the waits.
        if(IsInputCorrectNumber()){
            EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, AchievementName.TELEPHONE_EASTEREGG);
            audioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(messageAE);
            hiddenMessageCoroutine = StartCoroutine(StartHiddenMessage());
        }
        else
        {
            IsHiddenMessageActive = false;
        }
    }

    private IEnumerator StartHiddenMessage()
    {
        var curCount = 0;
        var prevStartTime = 0.0f;
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.EasterEgg);
        while (curCount < messagePairs.Count)
        {
            var key = messagePairs[curCount].key;

            var msg = LocalizationManager.Instance.GetString(key.Trim());
            // Doubled braces are literal braces, so with fadeDuration 3 a line becomes "{fade
            // d=3}" followed by the localized text.
            msg = string.Format("{{fade d={0}}}{1}", fadeDuration, msg);
            EventManager<string>.TriggerEvent(EventName.OnShowNarrativeTeller, msg);
            
            // Each wait is the gap between consecutive start times. With start times 0, 3 and 7,
            // line one shows at once, line two 3 s later and line three 4 s after that. No wait
            // follows the last line.
            if (++curCount < messagePairs.Count)
            {
                var startTime = messagePairs[curCount].startTime;
                var waitForSeconds = startTime - prevStartTime;
                prevStartTime = startTime;

                yield return new WaitForSeconds(waitForSeconds);
            }
        }
        
        IsHiddenMessageActive = false;
        EventManager<string>.TriggerEvent(EventName.OnShowNarrativeTeller, "");
        ResetSound();
        // Clearing the handle tells ResetPhoneNumber and OnDestroy that there is no sequence left
        // to stop.
        hiddenMessageCoroutine = null;
    }

    private void ResetSound()
    {
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
    }

    private void OnDestroy()
    {
        if (callLoopPlayer)
        {
            callLoopPlayer?.Stop();
        }
        
        if (hiddenMessageCoroutine != null)
        {
            StopCoroutine(hiddenMessageCoroutine);
            EventManager<string>.TriggerEvent(EventName.OnShowNarrativeTeller, "");
        }
        
        if (audioPlayer)
        {
            audioPlayer?.Stop();
        }
        
        ResetSound();
        EventManager.StopListening(EventName.OnSkipSuccessUI, ResetPhoneNumber);
    }
}
