using POP.Sound;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 소리끼리 우선순위를 지정해줄 때 사용하는 ScriptableObject
/// </summary>
[CreateAssetMenu(menuName = "Data/Audio/PriorityData")]
public class AudioPriorityData : SerializedScriptableObject
{
    [SerializeField]
    private Dictionary<int, List<AudioEvent>> priorityData;
    public IReadOnlyDictionary<int, List<AudioEvent>> PriorityData => priorityData;

    /// <summary>
    /// 현재 재생 중인 오디오들 중 인자로 받은 오디오보다 동일한 틀에 있는 애들 중 우선순위가 낮은 애들을 모두 종료시킴
    /// 우선순위를 높이는 법 - 숫자를 낮추세요
    /// </summary>
    /// <param name="playList">현재 재생중인 오디오들</param>
    /// <param name="compare">우선순위 비교의 기준이 되는 오디오</param>
    public void PrioritizeAndStopEvents(List<AudioPlayer> playList, AudioEvent compare)
    {
        int comparePriority = GetPriority(compare);

        if (comparePriority == -1) return;

        foreach(var audio in playList)
        {
            int priority = GetPriority(audio.Event);
            if (priority == -1) continue;

            if(priority > comparePriority)
            {
                audio.Stop();
            }
        }
    }    

    private int GetPriority(AudioEvent audioEvent)
    {
        // If an event is listed under several keys, the first one found in dictionary order is
        // used.
        foreach(var kv in priorityData)
        {
            if (kv.Value.Contains(audioEvent)) return kv.Key;
        }

        return -1;
    }
}
