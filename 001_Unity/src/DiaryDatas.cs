/*
 * Looks up a Diary prefab by key, trimming whitespace from both keys before comparing them.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "SO/Diary Data")]
public class DiaryDatas : SerializedScriptableObject
{
    [SerializeField]
    private List<Diary> antiqueDiaries;

    public bool ContainsKey(string key)
    {
        // The found Diary converts to bool through Unity's object check, so a missing key gives
        // false.
        return antiqueDiaries.Find(x => x.Key.Trim() == key.Trim());
    }

    public Diary this[string key] => antiqueDiaries.Find(x => x.Key.Trim() == key.Trim());
}
