/*
 * Links a UI slider to one audio mixer group's volume and keeps that volume in the save data.
 * Start looks the group up by key in the audio manager's dictionary, then loads the saved decibel
 * level into the slider. When the slider changes, its 0–1 value is turned into decibels, applied
 * and saved. A reset event sets the default level, saves it and reloads the slider. If the key is
 * not found, the group stays null and slider changes do nothing.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class VolumeSlider : MonoBehaviour
{
    [SerializeField]
    private AudioMixerKey audioMixerKey;

    [SerializeField]
    private AudioMixer master;

    private AudioMixerGroup mixerGroup;

    [SerializeField]
    private Slider slider;

    [SerializeField]
    private TMPro.TMP_Text volumeText;



    private void Awake()
    {
        if (slider)
            slider.onValueChanged.AddListener(OnValueChanged);

        EventManager.StartListening(EventName.OnResetUserData, OnResetVolume);
    }

    private void Start()
    {
        if (mixerGroup == null)
        {
            var dict = AudioManager.Instance.ReadableDictionary;
            if (!dict.ContainsKey(audioMixerKey.Id))
                return;

            mixerGroup = dict[audioMixerKey.Id];
        }

        LoadVolume();
    }

    private void OnValueChanged(float value)
    {
        if (mixerGroup == null) return;

        if (value == 0f)
        {
            AudioManager.Instance.SetVolume(mixerGroup.name, -80f);
        }
        else
        {
            // Multiplying log10 by 20 maps 1 to 0 dB and 0.1 to -20 dB; zero is handled above
            // because log10(0) is negative infinity.
            float decibel = Mathf.Log10(value) * 20f;

            if (mixerGroup.name == "Master")
            {
                // For Master the -80..0 dB range is stretched to -80..10 dB, so a full slider
                // gives +10 dB.
                float result = Mathf.InverseLerp(-80f, 0f, decibel);

                decibel = Mathf.Lerp(-80f, 10f, result);
            }

            AudioManager.Instance.SetVolume(mixerGroup.name, decibel);
        }

        volumeText.text = ((int)(value * 100f)).ToString();

        SaveVolume();
    }

    private void SaveVolume()
    {
        if (mixerGroup == null) return;

        var volumes = SaveSystem.CurSaveData.OptionData.Volumes;

        int index = volumes.FindIndex(x => x.name == mixerGroup.name);
        var volumePair = new VolumePair();

        // The level is read back from the mixer parameter named after the group, not taken from
        // the slider.
        float decibel = GetDecibel();

        if (index != -1)
        {
            volumePair = volumes[index];
            volumePair.decibel = decibel;
            volumes[index] = volumePair;
        }
        else
        {
            volumePair = new VolumePair()
            {
                name = mixerGroup.name,
                decibel = decibel
            };

            volumes.Add(volumePair);
        }

        SaveSystem.Save();
    }

    private void LoadVolume()
    {
        // The listener is detached so that setting slider.value below does not fire OnValueChanged
        // and save again.
        slider.onValueChanged.RemoveListener(OnValueChanged);

        var volumes = SaveSystem.CurSaveData.OptionData.Volumes;

        int index = volumes.FindIndex(x => x.name == mixerGroup.name);
        float value = 0f;

        if (index == -1)
        {
            // With no saved entry, the slider starts at full volume.
            value = 1f;
        }
        else
        {
            value = GetLinearVolume(volumes[index].decibel);
        }

        slider.value = value;
        volumeText.text = ((int)(slider.value * 100f)).ToString();

        slider.onValueChanged.AddListener(OnValueChanged);
    }

    private float GetLinearVolume(float db)
    {
        if (mixerGroup.name == "Master")
        {
            // This undoes the Master stretch from OnValueChanged, then 10^(dB/20) gives the linear
            // slider value; -20 dB gives 0.1.
            float result = Mathf.InverseLerp(-80f, 10f, db);

            db = Mathf.Lerp(-80f, 0f, result);
        }

        return Mathf.Pow(10f, db / 20f);
    }


    private float GetDecibel()
    {
        master.GetFloat(mixerGroup.name, out float decibel);

        return decibel;
    }

    private void OnResetVolume()
    {
        if (mixerGroup == null) return;

        if (mixerGroup.name == "Master")
        {
            AudioManager.Instance.SetVolume(mixerGroup.name, 10f);
        }
        else
        {
            AudioManager.Instance.SetVolume(mixerGroup.name, 0f);
        }

        SaveVolume();

        LoadVolume();
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnResetUserData, OnResetVolume);
    }
}
