/*
 * On game clear, switches the BGM effect to MusicSFX, plays musicAE, and restores Default once the
 * clip's length has passed. The start of a scene change restores Default at once. On destroy,
 * music that is still playing is stopped and both listeners are removed.
 */
using System.Collections;
using System.Collections.Generic;
using POP.Sound;
using UnityEngine;


public class SnowGlobeFinishSound : MonoBehaviour
{
    [SerializeField] AudioEvent musicAE;

    AudioPlayer audioPlayer;
    private void Awake() {
        EventManager.StartListening(EventName.OnGameClear, StartMusic);
        EventManager.StartListening(EventName.OnSceneChangeStart, SceneChangeStart);
    }

    public void StartMusic()
    {
        //메인 브금 줄어듬
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.MusicSFX);
        audioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(musicAE);
        StartCoroutine(CoMusicEnd());

        IEnumerator CoMusicEnd()
        {
            // Waits for the clip's length in scaled time, which requires Play to return a player
            // with a clip.
            yield return new WaitForSeconds(audioPlayer.Source.clip.length);
            // Clearing the player lets OnDestroy skip stopping music that has already finished.
            audioPlayer = null;
            // 게임 끝 후 처리
            EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);

        }
    }

    void SceneChangeStart()
    {
        // The music coroutine keeps running, so Default may be sent a second time when it ends.
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);

    }

    private void OnDestroy() {
        if (audioPlayer != null)
        {
            audioPlayer?.Stop();
        }
        EventManager.StopListening(EventName.OnGameClear, StartMusic);
        EventManager.StopListening(EventName.OnSceneChangeStart, SceneChangeStart);
    }
}
