/*
 * Plays sounds named in text animator events: any event message containing "play" passes its
 * trimmed second space-separated word to AudioManager as an id, so "play door" plays "door".
 */
using Febucci.UI;
using UnityEngine;

public class DialogueSound : MonoBehaviour
{
    [SerializeField]
    private TextAnimatorPlayer player;

    private readonly string AUDIO_PLAY_COMMAND = "play";

    private void Awake()
    {
        player.textAnimator.onEvent += OnEvent;
    }

    private void OnEvent(string message)
    {
        if (!message.Contains(AUDIO_PLAY_COMMAND))
            return;

        string[] splitMessage = message.Split(' ');
        if (splitMessage.Length < 2)
            return;

        string id = splitMessage[1].Trim();
        AudioManager.Instance.Play(id);
    }
}
