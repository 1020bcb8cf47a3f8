/*
 * Grants one achievement after a MIDI part, while on, has been seen at each of four extremes: echo
 * near maximum, chorus near maximum, pitch near maximum and pitch near minimum. Each button click
 * records whichever conditions hold at that moment. Recorded flags stay set across clicks, so the
 * four can be reached one at a time.
 */
using UnityEngine;

public class MIDIAchievement : MonoBehaviour
{
    public enum MIDIAchievementType
    {
        PitchMin,
        PitchMax,
        Echo,
        Chorus,

        Count
    }

    [SerializeField]
    private PartAnimatorPlayer animationPlayer;
    [SerializeField]
    private MIDISoundEffect midiSoundEffect;

    private bool achieved = false;
    private bool[] conditions;
    /// <summary>
    /// With 0.1, values of 0.9 or more count as maximum and values of 0.1 or less count as minimum.
    /// </summary>
    private float range = 0.1f;

    private void Start()
    {
        // Count sizes the array, giving one flag for each condition type.
        conditions = new bool[(int)MIDIAchievementType.Count];
    }

    public void OnButtonClicked()
    {
        if (achieved)
            return;

        if (!animationPlayer.IsOn)
            return;

        if(midiSoundEffect.Echo >= 1 - range)
            conditions[(int)MIDIAchievementType.Echo] = true;

        if (midiSoundEffect.Chorus >= 1 - range)
            conditions[(int)MIDIAchievementType.Chorus] = true;

        if (midiSoundEffect.Pitch >= 1 - range)
            conditions[(int)MIDIAchievementType.PitchMax] = true;

        if (midiSoundEffect.Pitch <= 0 + range)
            conditions[(int)MIDIAchievementType.PitchMin] = true;

        // The achievement fires only when every flag is set, and after that the achieved flag
        // blocks further clicks.
        foreach (bool c in conditions)
            if (!c)
                return;

        achieved = true;
        EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, AchievementName.MIDI_ECHO);
    }
}
