using UnityEngine;

/// <summary>
/// Holds the session's selection: the game data, the chosen stage and its antique, and whether
/// the current stage is cleared.
/// </summary>
public class GameManager : MonoSingleton<GameManager>
{
    [SerializeField] private GameDataSO gameData;

    public GameDataSO GameData => gameData;
    public StageDataSO CurStage { get; private set; }
    public AntiqueData SelectedAntique { get; set; }
    public AntiqueBase CurrentAntique { get; set; }
    public bool GameClear { get; private set; }

    /// <summary>
    /// Builds the stage list and numbers the stages in order, applies the saved V-sync, then
    /// follows stage changes and clears for the rest of the session.
    /// </summary>
    public override void Init()
    {
        ScreenUtils.UpdateVSyncCount();
        gameData.Init();
        for (int i = 0; i < gameData.stages.Count; i++)
        {
            gameData.stages[i].SetIndex(i);
        }

        EventManager<int>.StartListening(EventName.OnChangeStage, OnChangeStage);
        EventManager.StartListening(EventName.OnStartClean, OnStartClean);
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
    }

    private void OnChangeStage(int stage)
    {
        CurStage = gameData.GetStage(stage);
        if (CurStage != null)
        {
            SelectedAntique = CurStage.antiqueData;
        }
    }

    private void OnStartClean()
    {
        GameClear = false;
    }

    private void OnGameClear()
    {
        GameClear = true;
    }

    private void OnDestroy()
    {
        EventManager<int>.StopListening(EventName.OnChangeStage, OnChangeStage);
        EventManager.StopListening(EventName.OnStartClean, OnStartClean);
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
    }

    /// <summary>
    /// Resets the static shutdown flag before scene load so entering play mode without a domain
    /// reload does not leave it set.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        shuttingDown = false;
    }
}
