/*
 * Holds one record of a sound playback request: its id, start time, volume, pitch step, position,
 * context string, event, clip and source, plus a mixer group and a Prevented count.
 */
using POP.Sound;
using UnityEngine;
using UnityEngine.Audio;

public struct AudioPlayEvent
{
    public int Id;
    public double StartTime;
    public float Volume;
    public float PitchStep;
    public Vector3 Position; 
    public string Context;
    public AudioEvent Event;
    public UnityEngine.AudioClip Clip;
    public AudioSource Source;
    public AudioMixerGroup Group;
    public int Prevented;

    /// <summary>
    /// Group is copied from the source's output mixer group when a source is given, and is
    /// otherwise null. Prevented always starts at 0.
    /// </summary>
    public AudioPlayEvent(int id,double startTime, float volume, float pitch, Vector3 position, string context, AudioEvent evt, AudioClip clip, AudioSource source)
    {
        Id = id;
        StartTime = startTime;
        Volume = volume;
        PitchStep = pitch;
        Position = position;
        Context = context;
        Event = evt;
        Clip = clip;
        Source = source;
        if (source != null)
        {
            Group = source.outputAudioMixerGroup;
        }
        else
        {
            Group = null;
        }
        Prevented = 0;
            
    }
}
