/*
 * Holds an asset list of keyed entries with max count limits; SortById orders them by Id, then
 * ResetIdToCurrentOrder renumbers them by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public record MaxCountGroupKey
{

    public int Id;
}

[CreateAssetMenu(fileName = "Data_KeyList_MaxCountGroupKeyList", menuName = "Data/Max Count Group Key List")]
public class MaxCountGroupKeyList : ScriptableObject
{
    /// <summary>
    /// 1부터 세팅
    /// </summary>
    public void ResetIdToCurrentOrder()
    {
        for (int i = 0; i < KeyList.Count; i++)
        {
            // Struct copies from the list indexer can't be edited in place, so each entry is
            // rebuilt and reassigned; index 2 gets Id 3.
            KeyList[i] = new IdKey_Mixer
            {
                Id = i + 1,
                maxCountNum = KeyList[i].maxCountNum,
                maxCountFrame = KeyList[i].maxCountFrame,
                Key = KeyList[i].Key
            };
        }
    }

    /// <summary>
    /// OrderBy is stable, so entries with equal Ids keep their relative order.
    /// </summary>
    public void SortById() => KeyList = KeyList.OrderBy(x => x.Id).ToList();

    [Serializable]
    public struct IdKey_Mixer
    {
        public int Id;
        public string Key;
        public int maxCountNum;
        public float maxCountFrame;
    }

    public List<IdKey_Mixer> KeyList = new();
}
