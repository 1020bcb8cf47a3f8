/*
 * Switches momOnOff on at scene start when the save shows that the ending was reached.
 */
using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine;

public class StartSceneMom : MonoBehaviour
{
    [SerializeField] private OnOffGameObject momOnOff;

    private void Start()
    {
        if (SaveSystem.CurSaveData.ProgressEnding)
        {
            momOnOff.On();
        }
    }
}
