/*
 * Watches the AntiqueMesh on the same object and raises OnClearNarrativePart with dialogueKey once
 * its cleaned fraction reaches targetPercentage.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

// AntiqueMesh의 Cleaning 정도에 따라 특정 PercentageNarrative Key를 발동시키고자 하는 Component
public class AntiqueMeshNarrative : MonoBehaviour
{
    [SerializeField]
    private string dialogueKey;
    [SerializeField]
    [Range(0f, 0.99f)]
    private float targetPercentage = 0.9f;

    private AntiqueMesh antiqueMesh;

    private bool play;

    void Start()
    {
        antiqueMesh = GetComponent<AntiqueMesh>();
    }

    void Update()
    {
        if (play) return;
        
        // Fraction already cleaned: for example, MaxCompletion 100 and Completion 8 give 0.92,
        // which passes the default 0.9; play then stops all further checks.
        float percentage = (antiqueMesh.MaxCompletion - antiqueMesh.Completion) / antiqueMesh.MaxCompletion;
        if (percentage >= targetPercentage)
        {
            EventManager<string>.TriggerEvent(EventName.OnClearNarrativePart, dialogueKey);
            play = true;
        }
    }

    private IEnumerable<string> GetKeys()
    {
        return Localization.EditorLocalizationInfo.LocalizationKeys;
    }
}
