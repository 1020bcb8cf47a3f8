/*
 * Keeps music-note particles in step with two flags, music playing and cap open. While music
 * plays, one note system chosen by the cap state runs and the horn animation is enabled. Cap
 * events swap the systems only while music plays.
 */
using UnityEngine;

public class MusicBoxVFX : MonoBehaviour
{
    [SerializeField]
    private Animation hornAnimation;

    [SerializeField]
    private ParticleSystem notation_opened;
    [SerializeField]
    private ParticleSystem notation_closed;

    [SerializeField]
    private ParticleSystem closeVFX;

    private bool musicPlaying;
    private bool capOpen;

    public void OnMusicStart()
    {
        Debug.Log($"OnMusicStart");

        musicPlaying = true;

        if (capOpen)
        {
            notation_opened.Play();
        }
        else
        {
            notation_closed.Play();
        }

        // Enabling the Animation component resumes the horn; disabling it in OnMusicStop pauses
        // it.
        hornAnimation.enabled = true;
    }

    public void OnMusicStop()
    {
        musicPlaying = false;
        Debug.Log($"OnMusicStop");
        
        
        // Both systems are stopped regardless of the cap state, since either could be running.
        notation_opened.Stop();
        notation_closed.Stop();

        hornAnimation.enabled = false;
    }

    public void OnCapOpened()
    {
        capOpen = true;

        // While no music is playing, only the flag changes, and OnMusicStart later picks the
        // matching system.
        if (musicPlaying)
        {
            notation_closed.Stop();
            notation_opened.Play();
        }
    }

    public void OnCapClosed()
    {
        capOpen = false;

        if (musicPlaying)
        {
            notation_opened.Stop();
            notation_closed.Play();
        }
    }

    public void OnCapCloseComplete()
    {
        // This plays whether or not music is on.
        closeVFX.Play();
    }
}
