/*
 * Lets four hotkeys pick a tool through the ToolController on the same GameObject, which is
 * fetched in Start before the key handlers are registered.
 */
using UnityEngine;

/// <summary>
/// 툴 핫키로 선택하는 클래스
/// </summary>
public class ToolHotKey : MonoBehaviour
{
    private ToolController toolController;

    private void Start()
    {
        toolController = GetComponent<ToolController>();
        // 에어건 선택
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Pick_AirBlowGun, PickAirBlowGun);
        // 면포 선택
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Pick_Cloth, PickCloth);
        // 스펀지 선택
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Pick_Sponge, PickSponge);
        // 칫솔 선택
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Pick_ToothBrush, PickToothBrush);
    }

    private void PickAirBlowGun(InputState state) => Select(state, ToolType.AirBlowGun);
    private void PickCloth(InputState state) => Select(state, ToolType.Cloth);
    /// <summary>
    /// The Pick_Sponge key selects ToolType.Scrubber.
    /// </summary>
    private void PickSponge(InputState state) => Select(state, ToolType.Scrubber);
    private void PickToothBrush(InputState state) => Select(state, ToolType.Brush);
    
    private void Select(InputState state, ToolType toolType)
    {
        if (state != InputState.Started)
            return;
        
        // anyTool is true when at least one of the four hotkey tools is active in the scene.
        bool anyTool = false;
        var tools = new ToolType[]
        {
            ToolType.AirBlowGun, ToolType.Cloth, ToolType.Scrubber, ToolType.Brush
        };
        foreach (var tool in tools)
        {
            if (toolController.IsActive(tool))
            {
                anyTool = true;
                break;
            }
        }
        
        // Only an active tool can be picked, and only this path raises OnToolHotKeyPressed.
        if (anyTool && toolController.IsActive(toolType))
        {
            toolController.Select(toolType);
            EventManager.TriggerEvent(EventName.OnToolHotKeyPressed);
        }

        // When none of the four hotkey tools is active, any of these keys selects the fabric
        // vacuum cleaner instead, for example on a stage that lists only that tool.
        if (!anyTool && toolController.IsActive(ToolType.FabricVacuumCleaner))
        {
            toolController.Select(ToolType.FabricVacuumCleaner);
        }
    }
    
    private void OnDestroy()
    {
        // The null-conditional skips unsubscribing when no InputManager instance remains.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Pick_AirBlowGun, PickAirBlowGun);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Pick_Cloth, PickCloth);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Pick_Sponge, PickSponge);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Pick_ToothBrush, PickToothBrush);
    }
}
