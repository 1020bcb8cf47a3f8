/*
 * Keeps chapters mapped to their stage lists and flattens that map into stages, ordered by chapter
 * number, with each stage told its chapter; the list is rebuilt on Init and whenever the asset is
 * validated. Stage indices used by the lookups refer to this flattened order, so it must be
 * rebuilt after stageDict changes.
 */
using System.Collections.Generic;
using System.Linq;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "SO/GameData")]
public class GameDataSO : SerializedScriptableObject
{
    public List<StageDataSO> stages;	// 스테이지별 맵 데이터
    public Dictionary<ChapterData, List<StageDataSO>> stageDict;

    public int HiddenCount => stages.Where(x => x.Hidden).Count();

    public void Init()
    {
        CreateStageList();
    }

    void OnValidate()
    {
        CreateStageList();
    }

    /** 현재 스테이지가 몇번째 챕터인지 반환 */
    public ChapterData GetChapterByIndex(int chapter)
    {
        chapter = Mathf.Clamp(chapter, 0, stageDict.Keys.Count);
        return stageDict.Keys.ToList().Find(x => x.number == chapter);
    }

    public ChapterData GetChapterByStage(StageDataSO data)
    {
        foreach (KeyValuePair<ChapterData, List<StageDataSO>> chapterData in stageDict)
        {
            bool isStageInThisChapter = chapterData.Value.Contains(data);

            if (isStageInThisChapter)
                return chapterData.Key;
        }

        // A stage found in no chapter yields a default ChapterData, whose number is 0.
        return new ChapterData();
    }

    public ChapterData GetChapterByStage(int idx)
    {
        idx = Mathf.Clamp(idx, 0, stages.Count - 1);
        return GetChapterByStage(stages[idx]);
    }

    /// <summary>
    /// Returns the highest chapter whose stages all lie at or below clearIdx: with two 3-stage
    /// chapters, clearIdx 1 gives -1, 2 gives 0 and 5 gives 1. Chapters are visited by number from
    /// 0.
    /// </summary>
    public int GetClearedChapter(int clearIdx)
    {
        int sum = 0;
        int chapter = -1;

        for (int i = 0; i < stageDict.Count; i++)
        {
            ChapterData chapterKey = stageDict.Keys.ToList().Find(x => x.number == i);
            sum += stageDict[chapterKey].Count;

            if (sum - 1 > clearIdx)
                break;

            chapter++;
        }

        return chapter;
    }

    public StageDataSO GetStage(int stage)
    {
        if (stages.Count == 0)
            return null;

        // Returns null for an empty list or an index at or past the end.
        if (stage < stages.Count)   // 스테이지 사이사이
            return stages[stage];
        else	// 스테이지 없음
            return null;
    }

    void CreateStageList()
    {
        stages = new List<StageDataSO>();

        foreach (ChapterData chapter in stageDict.Keys.ToList().OrderBy(x => x.number))
        {
            foreach (StageDataSO data in stageDict[chapter])
            {
                data.SetChapter(chapter.number);
                stages.Add(data);
            }
        }
    }
}

[System.Serializable]
public struct ChapterData
{
    public int number;

    public ChapterData(int number)
    {
        this.number = number;
    }
}
