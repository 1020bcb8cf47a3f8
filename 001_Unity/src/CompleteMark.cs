using UnityEngine;

/// <summary>
/// The chapter screen's badge for a stage cleaned to 100 percent.
/// </summary>
public class CompleteMark : MonoBehaviour
{
    public void SetData(StageDataSO data)
    {
        AntiqueType antique = data.antiqueData.antiqueName;
        bool complete = false;
        foreach (var result in SaveSystem.CurSaveData.StageResults)
        {
            if (result.Antique == antique)
            {
                complete = result.Progress >= 100f;
            }
        }
        gameObject.SetActive(complete);
    }
}
