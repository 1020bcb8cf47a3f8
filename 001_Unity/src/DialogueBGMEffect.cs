/*
 * Reacts to the dialogue "BGM" command by switching the audio mixer to a configured snapshot and,
 * if set, starting a noise sound. When dialogue finishes fading or a scene change starts, it
 * returns the mixer to the default snapshot. The handler and both listeners are registered in
 * Start, and the listeners are removed in OnDestroy; curSnapshot, noisePlayer and change carry
 * state from the command to the reset.
 */
using POP.Sound;
using UnityEngine;
using UnityEngine.Audio;

public class DialogueBGMEffect : MonoBehaviour
{
    [System.Serializable]
    public class SnapshotGroup
    {
        public AudioMixerSnapshot snapshot;
        public float fadeInTime;
        public float fadeOutTime;
        public AudioEvent noiseAE;
    }

    [SerializeField]
    private DialogueCommandController commandCtrl;
    [SerializeField]
    private SnapshotGroup[] snapshotGroups;
    /// <summary>
    /// Group picked by the last BGM command; its fade-out time is reused when the effect is reset.
    /// </summary>
    private SnapshotGroup curSnapshot;
    private AudioPlayer noisePlayer;
    /// <summary>
    /// Set after a snapshot change so that a scene change only resets when an effect was applied.
    /// </summary>
    private bool change;

    void Start()
    {
        commandCtrl.AddCommandHandler("BGM", SetBGMEffect);
        EventManager.StartListening(EventName.OnDialogueCompleteFade, ResetBGMEffect);
        EventManager.StartListening(EventName.OnSceneChangeStart, OnSceneChangeStart);
    }

    void SetBGMEffect(string[] str)
    {
        if (str.Length == 0)
            return;

        // Matches the first argument against snapshot asset names, and the first match wins.
        for (int i = 0; i < snapshotGroups.Length; i++)
        {
            if (snapshotGroups[i].snapshot.name == str[0])
            {
                curSnapshot = snapshotGroups[i];
                break;
            }
        }

        if (curSnapshot != null)
        {
            AudioManager.Instance.ChangeSnapShots(str[0], curSnapshot.fadeInTime);
            if (curSnapshot.noiseAE != null)
            {
                // Stops any earlier noise before starting the new one, so only one noise player is
                // held.
                noisePlayer?.Stop();
                noisePlayer = AudioManager.Instance.Play(curSnapshot.noiseAE);
            }
            change = true;
        }
    }

    void OnSceneChangeStart()
    {
        if (change)
        {
            ResetBGMEffect();
        }
    }

    void ResetBGMEffect()
    {
        // Falls back to a 0.25 second fade when no snapshot has been chosen.
        if (curSnapshot != null)
            AudioManager.Instance.ChangeSnapShots(AudioManager.SnapShot.Default, curSnapshot.fadeOutTime);
        else
            AudioManager.Instance.ChangeSnapShots(AudioManager.SnapShot.Default, 0.25f);

        if (noisePlayer != null)
        {
            noisePlayer?.Stop();
            noisePlayer = null;
        }

        change = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnSceneChangeStart, OnSceneChangeStart);
        EventManager.StopListening(EventName.OnDialogueCompleteFade, ResetBGMEffect);
    }
}
