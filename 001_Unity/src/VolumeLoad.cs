/*
 * In Start, writes each saved volume entry's decibel value to the mixer parameter of the same
 * name. It does nothing when the saved list is unset.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class VolumeLoad : MonoBehaviour
{
    [SerializeField] AudioMixer masterMixer;

    private void Start()
    {
        Load();
    }

    private void Load()
    {
        var volumeList = SaveSystem.CurSaveData.OptionData.Volumes;

        if (volumeList == default)
            return;

        foreach (var volume in volumeList)
        {
            masterMixer.SetFloat(volume.name, volume.decibel);
        }
    }
}
