/*
 * Tracks which tool is selected and routes mouse hover to ToolMouseDetector components. Awake
 * gathers every ToolBase and detector in the scene and subscribes to selection, deselection, game
 * clear and the deselect key; Start hides the tools the current stage does not list. Each frame it
 * raycasts from the mouse against the Tool and Antique layers and sends enter, overlap and exit
 * calls to the detector under the cursor. Select only changes a tool's machine state, while
 * selectedTool is set and cleared through the OnToolSelected and OnToolDeselected events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using System.Linq;


/// <summary>
/// 툴을 제어해주는 컨트롤러.
/// 
/// 정해진 스테이지에 따라 사용할 수 있는 툴이 다르다.
/// </summary>
public class ToolController : MonoBehaviour
{
    private ToolBase[] toolBases;
    private ToolBase selectedTool;
    private bool enter;

    /// <summary>
    /// Keyed by the GameObject holding each detector, which is the object a raycast hit reports; it
    /// is filled once in Awake, so detectors created later are not tracked.
    /// </summary>
    private Dictionary<GameObject, ToolMouseDetector> mouseDetectorDict = new Dictionary<GameObject, ToolMouseDetector>();
    /// <summary>
    /// The detector that last received OnMouseOverlapEnter and has not yet been sent an exit.
    /// </summary>
    private ToolMouseDetector curDetector;
    public ToolBase SelectedTool => selectedTool;
    private Camera cam;
    private LayerMask layer;
    private bool gameClear;

    private void Awake()
    {
        toolBases = FindObjectsOfType<ToolBase>();
        cam = Camera.main;
        if (toolBases == null)
        {
            return;
        }

        // 게임이 끝나면 선택한 툴을 더 이상 사용할 수 없도록 이벤트 등록
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);

        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolSelected);
        EventManager.StartListening(EventName.OnToolDeselected, ResetTool);

        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.DeselectTool, DeselectCurTool);

        layer = LayerMask.GetMask("Tool", "Antique");
        
        SettingDetectColliders();
    }

    private void Start()
    {
        List<ToolType> tools = null;
        if (MonoSingleton<GameManager>.Instance.CurStage != null)
        {
            tools = MonoSingleton<GameManager>.Instance.CurStage.toolTypes.ToList();
        }
        // With no current stage, every tool stays active.
        if (tools != null)
        {
            SetToolActivation(tools);
        }
    }

    private void Update()
    {
        // When the mouse is over UI or the game is cleared, the hovered detector gets an exit call
        // and hover tracking stops for that frame.
        if (EventSystem.current.IsPointerOverGameObject() || gameClear)
        {
            if (enter && curDetector)
            {
                curDetector?.OnMouseOverlapExit();
                curDetector = curDetector = null;
                enter = false;
            }
            return;
        }

        Ray ray = cam.ScreenPointToRay(MonoSingleton<InputManager>.Instance.MousePosition);

        if (!MonoSingleton<UIManager>.Instance.PanelEmpty)
            return;

        if (Physics.Raycast(ray, out var hit, 999f, layer))
        {
            GameObject obj = hit.collider.gameObject;

            if (mouseDetectorDict.ContainsKey(obj))
            {
                var target = mouseDetectorDict[obj];
                // A newly hovered detector gets its enter call before the old one gets its exit,
                // and no overlap call is sent on that frame.
                if (target != curDetector)
                {
                    mouseDetectorDict[obj].OnMouseOverlapEnter();
                    enter = true;
                    curDetector?.OnMouseOverlapExit();
                    curDetector = target;
                    return;
                }

                // The same detector as in the last frame receives a continuous overlap call.
                mouseDetectorDict[obj].OnMouseOverlap();
            }
            else
            {
                if (curDetector)
                {
                    curDetector?.OnMouseOverlapExit();
                    enter = false;
                    curDetector = null;
                    return;
                }
            }
        }
        else if (curDetector)
        {
            curDetector?.OnMouseOverlapExit();
            curDetector = null;
        }
    }

    /// <summary>
    /// 툴을 선택했을 때를 위한 이벤트
    /// </summary>
    private void OnToolSelected(ToolBase tool)
    {
        // Selecting the tool that is already selected clears the selection, so selection acts as a
        // toggle.
        if (selectedTool == tool)
        {
            ResetTool();
            return;
        }

        selectedTool = tool;
    }

    /// <summary>
    /// 툴의 선택을 해제하기 위한 이벤트
    /// </summary>
    private void ResetTool()
    {
        if (selectedTool)
        {
            selectedTool = null;
        }
    }

    private void OnGameClear()
    {
        gameClear = true;
        ResetTool();
    }

    /// <summary>
    /// 현재 선택된 툴을 선택 해제
    /// </summary>
    private void DeselectCurTool(InputState state)
    {
        // Acts only when the key press starts, a tool is selected and no UI panel is open.
        if ((state == InputState.Started) && selectedTool != null && MonoSingleton<UIManager>.Instance.PanelEmpty)
        {
            selectedTool?.FSM.ChangeState((int)ToolStateName.DeselectAnimation);
            // Other listeners, including this controller's ResetTool, also receive this event.
            EventManager.TriggerEvent(EventName.OnToolDeselected);
            selectedTool = null;
        }
    }

    /// <summary>
    /// 현 스테이지에서 사용 가능한 툴들만 남기는 로직
    /// </summary>
    public void SetToolActivation(List<ToolType> activeTools)
    {
        if (toolBases == null)
        {
            toolBases = FindObjectsOfType<ToolBase>();
        }
        // Only deactivates: a tool outside the list is hidden, and tools that are already hidden
        // are not turned back on.
        foreach (var tools in toolBases)
        {
            if (activeTools.Contains(tools.ToolData.toolType) == false)
            {
                tools.gameObject.SetActive(false);
            }
        }
    }

    private void SettingDetectColliders()
    {
        foreach (var detector in FindObjectsOfType<ToolMouseDetector>())
        {
            mouseDetectorDict.Add(detector.gameObject, detector);
        }
    }

    /// <summary>
    /// 툴이 현재 활성화 되어있는가
    /// </summary>
    public bool IsActive(ToolType toolType)
    {
        // Reports the first ToolBase that matches the type; returns false when none does.
        foreach (var toolbase in toolBases)
        {
            if (toolbase.ToolData.toolType == toolType)
            {
                return toolbase.gameObject.activeInHierarchy;
            }
        }
        return false;
    }

    /// <summary>
    /// 툴을 마우스로 선택
    /// </summary>
    /// <param name="toolType"></param>
    public void Select(ToolType toolType)
    {
        if (!MonoSingleton<UIManager>.Instance.PanelEmpty)
            return;
        if (gameClear)
            return;

        ToolBase target = null;
        // There is no break, so if several tools share a type, the last match is used.
        foreach (var toolbase in toolBases)
        {
            if (toolbase.ToolData.toolType == toolType)
            {
                target = toolbase;
            }
        }

        if (target == null)
            return;

        var curStateIndex = (ToolStateName)target.FSM.CurStateIndex;

        // A deactivated tool starts its select animation, and a tool in any other settled state is
        // deselected; requests made during either animation are ignored.
        if (curStateIndex == ToolStateName.Deactivate)
        {
            //툴 선택
            target.FSM.ChangeState((int)ToolStateName.SelectAnimation);
        }
        else if (curStateIndex != ToolStateName.SelectAnimation && curStateIndex != ToolStateName.DeselectAnimation)
        {
            //툴 선택 해제
            target.FSM.ChangeState((int)ToolStateName.DeselectAnimation);
            EventManager.TriggerEvent(EventName.OnToolDeselected);
        }
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolSelected);
        EventManager.StopListening(EventName.OnToolDeselected, ResetTool);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.DeselectTool, DeselectCurTool);
    }
}
