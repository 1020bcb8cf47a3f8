/*
 * Lets UnityEvents play one serialized Animation, either its default clip or a named clip,
 * optionally stopping it first; when no Animation is assigned, nothing happens.
 */
using UnityEngine;

public class AnimationPlayer : MonoBehaviour
{
    [SerializeField]
    private new Animation animation;

    public void Play()
    {
        animation?.Play();
    }

    public void Play(string str)
    {
        animation?.Play(str);
    }

    public void PlayAfterStop()
    {
        animation?.Stop();
        animation?.Play();
    }
    public void PlayAfterStop(string str)
    {
        animation?.Stop();
        animation?.Play(str);
    }
}
