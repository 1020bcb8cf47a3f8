using System.Collections.Generic;
using POP.Sound;
using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Plays the game's sounds on pooled AudioPlayers, keeps the background music, and sets the
/// mixer's volumes and snapshots.
/// </summary>
public class AudioManager : SerializedMonoSingleton<AudioManager>
{
    /// <summary>
    /// Mixer snapshots; each value's name is the snapshot's name in the mixer.
    /// </summary>
    public enum SnapShot
    {
        Default
    }

    private const int MAX_PLAY_EVENT_COUNT = 128;

    [SerializeField] private AudioMixer masterMixer;
    /// <summary>
    /// Mixer groups by AudioMixerKey id; an AudioEvent plays into the group of its MixerKey.
    /// </summary>
    [SerializeField] private Dictionary<int, AudioMixerGroup> mixerGroups = new Dictionary<int, AudioMixerGroup>();
    [SerializeField] private AudioPriorityData priorityData;
    [SerializeField] private MaxCountGroupKeyList maxCountGroupKeyList;
    /// <summary>
    /// The events Play(string) finds by id, for the sound cues written in texts.
    /// </summary>
    [SerializeField] private Dictionary<string, AudioEvent> idEvents = new Dictionary<string, AudioEvent>();
    [SerializeField] private float bgmEffectFadeTime = 0.5f;

    private readonly List<AudioPlayer> playingList = new List<AudioPlayer>();
    private readonly List<AudioPlayEvent> playEvents = new List<AudioPlayEvent>();

    private AudioPlayer bgmPlayer;
    private SceneType bgmScene;

    /// <summary>
    /// Counts the players handed out by the pool; each takes the next value as its Id.
    /// </summary>
    public static int AudioCount { get; set; }

    public IReadOnlyDictionary<int, AudioMixerGroup> ReadableDictionary => mixerGroups;

    public override void Init()
    {
        SoundPool.CreatePool();
        EventManager<BgmEffectEvent>.StartListening(EventName.OnBGMEffectStart, OnBGMEffectStart);
    }

    /// <summary>
    /// Plays one of the event's elements at random, at position when given. Returns null when
    /// the event is missing or empty, the element has no clip, or the event's max-count group has
    /// played its most within its time frame. Playing events of lower priority are stopped.
    /// </summary>
    public AudioPlayer Play(AudioEvent audioEvent, Vector3? position = null)
    {
        if (audioEvent == null || audioEvent.Elements.Count == 0)
        {
            return null;
        }

        AudioElement element = audioEvent.Elements[Random.Range(0, audioEvent.Elements.Count)];
        if (element.Clip == null || IsOverMaxCount(audioEvent))
        {
            return null;
        }

        if (priorityData)
        {
            // Stopping releases players, which takes them off playingList, so a copy is walked.
            priorityData.PrioritizeAndStopEvents(new List<AudioPlayer>(playingList), audioEvent);
        }

        mixerGroups.TryGetValue(audioEvent.MixerKey.Id, out AudioMixerGroup mixerGroup);

        AudioPlayer player = SoundPool.Get();
        player.Setting(audioEvent, element, mixerGroup);
        if (position.HasValue)
        {
            player.transform.position = position.Value;
        }

        // Loops go through Play, which holds the player until it is stopped; PlayOneShot starts
        // at once and releases the player when the clip ends.
        if (audioEvent.Loop)
        {
            player.Play(element);
        }
        else
        {
            player.PlayOneShot(element);
        }
        return player;
    }

    /// <summary>
    /// Plays the event listed under id; an unknown id plays nothing and returns null.
    /// </summary>
    public AudioPlayer Play(string id)
    {
        idEvents.TryGetValue(id, out AudioEvent audioEvent);
        return Play(audioEvent);
    }

    /// <summary>
    /// True when the event's group has already started maxCountNum plays within the last
    /// maxCountFrame seconds.
    /// </summary>
    private bool IsOverMaxCount(AudioEvent audioEvent)
    {
        if (maxCountGroupKeyList == null)
        {
            return false;
        }

        int groupId = audioEvent.MaxCountGroupKey.Id;
        int keyIndex = maxCountGroupKeyList.KeyList.FindIndex(x => x.Id == groupId);
        if (keyIndex < 0)
        {
            return false;
        }
        MaxCountGroupKeyList.IdKey_Mixer key = maxCountGroupKeyList.KeyList[keyIndex];

        int count = 0;
        foreach (AudioPlayEvent playEvent in playEvents)
        {
            if (playEvent.Event && playEvent.Event.MaxCountGroupKey.Id == groupId
                && Time.time - playEvent.StartTime <= key.maxCountFrame)
            {
                count++;
            }
        }
        return count >= key.maxCountNum;
    }

    /// <summary>
    /// Called by every pooled player when its sound starts.
    /// </summary>
    public void OnPlayEvent(AudioPlayer player)
    {
        playingList.Add(player);

        playEvents.Add(new AudioPlayEvent(player.Id, player.StartTime, player.Volume, player.Source.pitch,
            player.transform.position, MonoSingleton<MySceneManager>.Instance.CurrentScene.ToString(),
            player.Event, player.Element.Clip, player.Source));
        if (playEvents.Count > MAX_PLAY_EVENT_COUNT)
        {
            playEvents.RemoveAt(0);
        }
    }

    /// <summary>
    /// Called by every pooled player when it goes back to the pool.
    /// </summary>
    public void OnPlayPreventedByIdEvent(AudioPlayer player)
    {
        playingList.Remove(player);
        if (player == bgmPlayer)
        {
            bgmPlayer = null;
        }
    }

    /// <summary>
    /// Starts bgm as the background music, stopping the one before; the same music already playing
    /// goes on.
    /// </summary>
    public void PlayBGM(AudioEvent bgm)
    {
        if (bgmPlayer != null && bgmPlayer.Event == bgm)
        {
            return;
        }

        StopBGM();
        bgmPlayer = Play(bgm);
        bgmScene = MonoSingleton<MySceneManager>.Instance.CurrentScene;
    }

    public void StopBGM()
    {
        if (bgmPlayer != null)
        {
            bgmPlayer.Stop();
            bgmPlayer = null;
        }
    }

    /// <summary>
    /// Before moving to scene: the music goes on when scene is the one it started in, otherwise it
    /// stops.
    /// </summary>
    public void StopOrRemainBGM(SceneType scene)
    {
        if (scene != bgmScene)
        {
            StopBGM();
        }
    }

    /// <summary>
    /// Moves the mixer to the named snapshot over duration seconds; an unknown name changes
    /// nothing.
    /// </summary>
    public void ChangeSnapShots(string snapshotName, float duration)
    {
        AudioMixerSnapshot snapshot = masterMixer.FindSnapshot(snapshotName);
        if (snapshot != null)
        {
            snapshot.TransitionTo(duration);
        }
    }

    public void ChangeSnapShots(SnapShot snapShot, float duration)
    {
        ChangeSnapShots(snapShot.ToString(), duration);
    }

    private void OnBGMEffectStart(BgmEffectEvent bgmEffectEvent)
    {
        ChangeSnapShots(bgmEffectEvent.ToString(), bgmEffectFadeTime);
    }

    /// <summary>
    /// Sets an exposed mixer parameter, named after its mixer group, in decibels.
    /// </summary>
    public void SetVolume(string exposedParam, float decibel)
    {
        masterMixer.SetFloat(exposedParam, decibel);
    }

    private void OnDestroy()
    {
        EventManager<BgmEffectEvent>.StopListening(EventName.OnBGMEffectStart, OnBGMEffectStart);
    }

    /// <summary>
    /// Resets the shutdown flag when the domain reload is skipped in the editor.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        shuttingDown = false;
    }
}
