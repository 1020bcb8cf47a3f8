/*
 * Maps normalized knob values to exposed AudioMixer parameters for pitch, echo, chorus and volume
 * on the mixer of one group. One knob is split in three bands: below centerRange.x it drives echo,
 * above centerRange.y it drives chorus, and in between both are zeroed. The other knobs map
 * straight through their ranges. Echo, Chorus and Pitch keep the last applied amounts for other
 * components to read.
 */
using UnityEngine;
using UnityEngine.Audio;

public class MIDISoundEffect : MonoBehaviour
{
    [SerializeField] AudioMixerGroup audioMixerGroup;

    [SerializeField] Vector2 volumeRange = new Vector2(1, 1);
    /// <summary>
    /// The parameter name strings must match parameters exposed on the mixer, or SetFloat has no
    /// effect.
    /// </summary>
    const string VOLUME_NAME = "MIDI_Volume";

    [SerializeField] Vector2 pitchRange = new Vector2(1, 1);
    const string PITCH_NAME = "MIDI_Pitch";

    [SerializeField] Vector2 echoWetRange;
    [SerializeField] Vector2 echoDecayRange;

    [SerializeField] Vector2 chorusWetRange;
    [SerializeField] Vector2 chorusWeight;

    /// <summary>
    /// Knob values inside this band switch off both echo and chorus.
    /// </summary>
    [SerializeField] Vector2 centerRange = new Vector2(0.4f, 0.6f);

    const string ECHO_WET_MIX_NAME = "MIDI_Echo_WetMix";
    const string ECHO_DECAY_NAME = "MIDI_Echo_Decay";

    const string CHORUS_WET_1 = "MIDI_Chorus_1";
    const string CHORUS_WET_2 = "MIDI_Chorus_2";
    const string CHORUS_WET_3 = "MIDI_Chorus_3";
    const string CHORUS_RATE = "MIDI_Chorus_Rate";

    public float Echo { get; private set; } = 0;
    public float Chorus { get; private set; } = 0;
    public float Pitch { get; private set; } = 0;

    private void Start()
    {
        Echo = 0;
        Chorus = 0;
        Pitch = 0.5f;
    }

    public void OnPitchKnobChanged(float value)
    {
        float pitch = Mathf.Lerp(pitchRange.x, pitchRange.y, value);

        // Pitch stores the raw 0–1 knob value, while the mixer receives the remapped pitch.
        Pitch = value;

        audioMixerGroup.audioMixer.SetFloat(PITCH_NAME, pitch);
    }

    public void OnEchoAndChorusKnobChanged(float value)
    {
        if(value < centerRange.x)
        {
            // Echo grows as the knob moves toward 0. For example, with centerRange (0.4, 0.6), a
            // value of 0.2 gives 1 - 0.2/0.4 = 0.5.
            OnEchoChanged(1 - (value / centerRange.x));
            OnChorusChanged(0);
        }
        else if(value > centerRange.y)
        {
            // Chorus grows toward 1. For example, a value of 0.8 gives (0.8 - 0.6) / 0.4 = 0.5.
            OnChorusChanged((value - centerRange.y) / (1 - centerRange.y));
            OnEchoChanged(0);
        }
        else
        {
            OnEchoChanged(0);
            OnChorusChanged(0);
        }
    }

    private void OnEchoChanged(float value)
    {
        float wet = Mathf.Lerp(echoWetRange.x, echoWetRange.y, value);
        float decay = Mathf.Lerp(echoDecayRange.x, echoDecayRange.y, value);

        audioMixerGroup.audioMixer.SetFloat(ECHO_WET_MIX_NAME, wet);
        audioMixerGroup.audioMixer.SetFloat(ECHO_DECAY_NAME, decay);

        // Echo holds the wet mix value from echoWetRange, not the 0–1 input.
        Echo = wet;
    }

    private void OnChorusChanged(float value)
    {
        float wet = Mathf.Lerp(chorusWetRange.x, chorusWetRange.y, value);
        float rate = Mathf.Lerp(chorusWeight.x, chorusWeight.y, value);

        audioMixerGroup.audioMixer.SetFloat(CHORUS_WET_1, wet);
        audioMixerGroup.audioMixer.SetFloat(CHORUS_WET_2, wet);
        audioMixerGroup.audioMixer.SetFloat(CHORUS_WET_3, wet);

        audioMixerGroup.audioMixer.SetFloat(CHORUS_RATE, rate);

        // Chorus holds the rate taken from chorusWeight, not the wet value.
        Chorus = rate;
    }

    public void OnVolumeChange(float value)
    {
        // The input is inverted: 0 gives volumeRange.y and 1 gives volumeRange.x. The default (1,
        // 1) keeps the volume constant.
        float vol = Mathf.Lerp(volumeRange.x, volumeRange.y, 1 - Mathf.Clamp01(value));

        audioMixerGroup.audioMixer.SetFloat(VOLUME_NAME, vol);
    }
}
