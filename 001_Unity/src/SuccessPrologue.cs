/*
 * Marks the prologue complete in the save when a game-clear event fires, but only on the prologue
 * stage. Start destroys this component when no prologue stage is set, no current stage exists or
 * the stage names differ. OnDestroy then removes both listeners that Awake added before that
 * check.
 */
using POP.Sound;
using UnityEngine;

public class SuccessPrologue : MonoBehaviour
{
    [SerializeField] private StageDataSO prologueStage;
    
    private void Awake()
    {
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnSkipSuccessUI, OnSkipSuccessUI);
    }

    private void Start()
    {
        if (prologueStage == null) { Destroy(this); return; }
        if (GameManager.Instance.CurStage == null) { Destroy(this); return; }
        // Stages are matched by asset name, not by reference.
        if (GameManager.Instance.CurStage.name != prologueStage.name)
        {
            Destroy(this);
        }
    }

    private void OnGameClear()
    {
        SaveSystem.CurSaveData.CompletePrologue = true;
    }

    private void OnSkipSuccessUI()
    {
    }

    void ChangeScene()
    {
    }
    
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager.StopListening(EventName.OnSkipSuccessUI, OnSkipSuccessUI);
    }
}
