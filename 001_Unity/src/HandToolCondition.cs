/*
 * Condition met only when the scene's ToolController has no selected tool, or when no controller
 * was found at Start.
 */
using UnityEngine;

public class HandToolCondition : MonoBehaviour, IAntiquePartCondition
{
    private ToolController toolController = null;
    private void Start()
    {
        toolController = FindObjectOfType<ToolController>();
    }
    public bool CanTrigger()
    {
        if (toolController == null)
        {
            return true;
        }
        return toolController.SelectedTool == null;
    }
}
