using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the mouse cursor the game asks for. Requests stack up, the latest one still held is
/// shown, and the default shows when none is held. Each cursor shown from its data is raised as
/// OnChangeCursorType so VMouse can mirror it.
/// </summary>
public class CursorController : MonoSingleton_Destroy<CursorController>
{
    [Serializable]
    public class CursorData
    {
        [SerializeField] private CursorType cursorType;
        [SerializeField] private Texture2D cursorTexture;
        /// <summary>
        /// The click point as a fraction of the texture, from its top left corner.
        /// </summary>
        [SerializeField] private Vector2 hotspot;

        public CursorType CursorType => cursorType;
        public Texture2D CursorTexture => cursorTexture;
        public Vector2 Hotspot => hotspot;
    }

    [SerializeField] private List<CursorData> cursorDatas = new List<CursorData>();

    private readonly List<CursorType> cursorStack = new List<CursorType>();

    private void Start()
    {
        ApplyCursor();
    }

    public void AddCurrentCursor(CursorType cursorType)
    {
        cursorStack.Add(cursorType);
        ApplyCursor();
    }

    /// <summary>
    /// Drops the latest request of this type, wherever it is in the stack; a type not requested
    /// is ignored.
    /// </summary>
    public void RemoveCurrentCursor(CursorType cursorType)
    {
        int index = cursorStack.LastIndexOf(cursorType);
        if (index < 0)
        {
            return;
        }

        cursorStack.RemoveAt(index);
        ApplyCursor();
    }

    public void LockCursor()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    public void UnLockCursor()
    {
        Cursor.lockState = CursorLockMode.None;
    }

    private void ApplyCursor()
    {
        CursorType cursorType = cursorStack.Count > 0 ? cursorStack[cursorStack.Count - 1] : CursorType.Default;
        CursorData data = cursorDatas.Find(x => x.CursorType == cursorType);
        if (data == null)
        {
            // A type without data shows the system cursor.
            Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
            return;
        }

        Texture2D texture = data.CursorTexture;
        Vector2 hotspot = new Vector2(data.Hotspot.x * texture.width, data.Hotspot.y * texture.height);
        Cursor.SetCursor(texture, hotspot, CursorMode.Auto);

        EventManager<CursorData>.TriggerEvent(EventName.OnChangeCursorType, data);
    }

    /// <summary>
    /// Resets the shutdown flag when the domain reload is skipped in the editor.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        shuttingDown = false;
    }
}
