/*
 * Stage asset holding its antique, tool types and onboarding lists. Index and Chapter read -1
 * until SetIndex and SetChapter assign them.
 */
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(menuName = "SO/StageData")]
public class StageDataSO : SerializedScriptableObject
{
    public AntiqueData antiqueData;

    public ToolType[] toolTypes;

    public OnboardingData[] sequentialOnboardings;
    public OnboardingData[] eventOnboardings;

    [SerializeField]
    private bool hidden = false;

    private int index = -1;
    public int Index => index;

    private int chapter = -1;
    public int Chapter => chapter;

    public bool Hidden => hidden;

    public void SetIndex(int number) => index = number;
    public void SetChapter(int number) => chapter = number;
}
