/*
 * Overwrites the save data: after Reset, every stage in GameData is recorded under its antique
 * name with completion 100 and Clear by ClearAll, or 0 and Lock by ResetAll, then the chapter
 * scene is loaded.
 */
using UnityEngine;

public class ClearAllStage : MonoBehaviour
{
    public void ClearAll()
    {
        SetResult(100, ClearState.Clear);
    }

    public void ResetAll()
    {
        SetResult(0, ClearState.Lock);
    }

    private void SetResult(float completion, ClearState state)
    {
        GameDataSO gameData = MonoSingleton<GameManager>.Instance.GameData;
        SaveSystem.CurSaveData.Reset();

        for (int i = 0; i < gameData.stages.Count; i++)
        {
            SaveSystem.CurSaveData.SetStageResult(gameData.stages[i].antiqueData.antiqueName, completion, state, true);
        }

        MonoSingleton<MySceneManager>.Instance.ChangeScene(SceneType.ChapterScene);
    }

}
