using System.IO;
using UnityEngine;

/// <summary>
/// Loads the save file on first use and writes it back as JSON under persistentDataPath.
/// </summary>
public static class SaveSystem
{
    private const string FILE_NAME = "SaveData.json";

    private static SaveData curSaveData;

    private static string FilePath => Path.Combine(Application.persistentDataPath, FILE_NAME);

    public static SaveData CurSaveData
    {
        get
        {
            if (curSaveData == null)
            {
                curSaveData = Load();
            }
            return curSaveData;
        }
    }

    public static void Save()
    {
        File.WriteAllText(FilePath, JsonUtility.ToJson(CurSaveData, true));
    }

    /// <summary>
    /// Wipes every stage result, flag and option, and writes the empty save at once.
    /// </summary>
    public static void ResetData()
    {
        curSaveData = new SaveData();
        Save();
    }

    private static SaveData Load()
    {
        if (!File.Exists(FilePath))
        {
            return new SaveData();
        }
        return JsonUtility.FromJson<SaveData>(File.ReadAllText(FilePath));
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        curSaveData = null;
    }
}
