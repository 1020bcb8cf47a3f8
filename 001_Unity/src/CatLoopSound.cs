/*
 * Plays a looping sound while a tool is in use and touching an object tagged BarnacleDetector,
 * then ends it with a closing sound. Each contact start adds a CatSoundPair that holds the loop
 * player. A contact exit or the end of tool use marks pairs as exited. Update stops only the
 * oldest pair, and only after it has exited and has lasted longer than minTime, playing
 * lastSoundEvent as it stops. Losing focus or being destroyed stops every loop at once with no
 * closing sound.
 */
using System.Collections.Generic;
using POP.Sound;
using UnityEngine;

public class CatLoopSound : MonoBehaviour
{

    [SerializeField] AudioEvent loopEvent;
    [SerializeField] AudioEvent lastSoundEvent;
    [SerializeField] float minTime;

    /// <summary>
    /// Tracks one running loop: its player, the time since it was created, and whether its contact
    /// has ended.
    /// </summary>
    class CatSoundPair
    {
        AudioPlayer loopPlayer;
        AudioEvent lastSoundEvent;
        float timer;
        float minTime;
        /// <summary>
        /// The timer runs from creation, not from exit. For example, with minTime 0.5, a pair that
        /// exits at 0.3s ends once its timer passes 0.5s; a pair that exits at 0.8s ends on the
        /// next check.
        /// </summary>
        public bool End => !start && timer > minTime;
        bool start = true;
        public CatSoundPair(AudioPlayer loopPlayer, float minTime, AudioEvent lastSoundEvent)
        {
            this.loopPlayer = loopPlayer;
            this.minTime = minTime;
            this.lastSoundEvent = lastSoundEvent;
        }

        public void Exit()
        {
            start = false;
        }
        public void OnUpdate()
        {
            timer += Time.deltaTime;
        }

        /// <summary>
        /// Stop plays the closing sound, while StopImmediately does not. Both clear the player, so
        /// a second call does not stop it again.
        /// </summary>
        public void Stop()
        {
            loopPlayer?.Stop();
            loopPlayer = null;
            SerializedMonoSingleton<AudioManager>.Instance.Play(lastSoundEvent);
        }
        public void StopImmediately()
        {
            loopPlayer?.Stop();
            loopPlayer = null;
        }
    }

    List<CatSoundPair> loopPlayers = new List<CatSoundPair>();
    bool toolUsing;
    bool enter;
    private void Start() {
        EventManager.StartListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StartListening(EventName.OnToolUseFinish, OnToolUseFinish);
    }
    void Update()
    {
        if (loopPlayers.Count > 0)
        {
            // Every timer advances each frame, but only index 0 is checked. Pairs therefore finish
            // in the order they were created, at most one per frame.
            loopPlayers.ForEach(x => x.OnUpdate());

            var pair = loopPlayers[0];


            if (pair.End)
            {
                pair.Stop();
                loopPlayers.RemoveAt(0);
            }
        }
    }

    void OnCollisionExit(Collision other)
    {
        if (!toolUsing)
        {
            return;
        }

        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            enter = false;

            if (loopPlayers.Count > 0)
            {
                // Only the oldest pair is marked as exited here. Any newer pairs wait for
                // OnToolUseFinish.
                loopPlayers[0].Exit();
            }
        }
    }
    void OnCollisionStay(Collision other)
    {
        // Covers tool use that begins while the tool is already touching, because OnCollisionEnter
        // will not fire again. The enter flag stops a new loop from starting on every frame of
        // contact.
        if (!enter && toolUsing && other.gameObject.CompareTag("BarnacleDetector"))
        {
            enter = true;
            var loopPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(loopEvent);

            // Play can return no player, and only a real player is tracked.
            if (loopPlayer)
            {

                loopPlayers.Add(new CatSoundPair(loopPlayer, minTime, lastSoundEvent));
            }
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if (!toolUsing)
        {
            return;
        }

        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            // Unlike OnCollisionStay, this path does not check enter, so each new contact starts
            // its own loop.
            var loopPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(loopEvent);
            enter = true;

            if (loopPlayer)
            {

                loopPlayers.Add(new CatSoundPair(loopPlayer, minTime, lastSoundEvent));
            }
        }
    }

    void OnToolUseStart()
    {
        toolUsing = true;
    }
    void OnToolUseFinish()
    {
        toolUsing = false;
        enter = false;

        // Marks every pair as exited, so each one stops with its closing sound once it is past
        // minTime.
        loopPlayers.ForEach(x => x.Exit());
    }

    void StopAll()
    {
        if (loopPlayers.Count > 0)
        {
            loopPlayers.ForEach(x => x.StopImmediately());
            loopPlayers.Clear();
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {

            // Runs only when focus is lost; regaining focus does nothing here.
            StopAll();
        }
    }

    private void OnDestroy() {
        StopAll();
        EventManager.StopListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StopListening(EventName.OnToolUseFinish, OnToolUseFinish);
    }
}
