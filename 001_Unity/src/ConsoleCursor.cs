/*
 * Draws a highlight cursor over the selected UI element, but only while a gamepad is in use.
 * ConsoleCursorPlace calls ShowCursor with a target RectTransform, a cursor shape, a flip flag and
 * a scale. Every LateUpdate then hides the cursors if the pad is not in use or the selection is
 * gone, recomputes each cursor's scale from the screen width, and moves the active cursor onto its
 * target. Closing the setting, pause or quit window fades the group out. The main camera is looked
 * up again after each scene change, because targets on non-overlay canvases are projected through
 * it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class ConsoleCursor : MonoBehaviour
{
    /// <summary>
    /// The values are used as indices into the cursors array, so the serialized array order must
    /// match this enum.
    /// </summary>
    public enum ConsoleCursorType
    {
        Rect,
        Arrow,
        Count
    }
    [SerializeField]
    private RectTransform[] cursors;
    [SerializeField]
    private UnityEngine.UI.CanvasScaler canvasScaler;
    [SerializeField]
    private CanvasGroup canvasGroup;
    private RectTransform curCursorPlace;
    private RectTransform curCursor;
    /// <summary>
    /// True when the target sits on a screen-space overlay canvas, where its position is already in
    /// screen pixels.
    /// </summary>
    private bool isScreenPoint;

    private Camera mainCam;
    private const float FIXED_WIDTH = 1920f;
    private bool selectObjectExist;
    /// <summary>
    /// The per-target multiplier passed to ShowCursor, which CalculateScale applies again every
    /// frame.
    /// </summary>
    private float curScale = 1f;

    private void Start()
    {
        EventManager<Vector2Int>.StartListening(EventName.OnChangeResolution, OnResolutionChanged);

        EventManager.StartListening(EventName.OnSceneChangeComplete, FindMainCam);

        EventManager.StartListening(EventName.OnSettingWindowInactive, Deselect);
        EventManager.StartListening(EventName.OnPauseWindowInactive, Deselect);
        EventManager.StartListening(EventName.OnQuitWindowInactive, Deselect);

        FindMainCam();
        OnResolutionChanged(new Vector2Int(Screen.width, Screen.height));
    }

    private void FindMainCam()
    {
        mainCam = Camera.main;
    }

    private void LateUpdate()
    {
        CalculateActive();

        CalculateScale();

        //커서 재배치
        UpdateCursorPosition();
    }

    public void ShowCursor(RectTransform place, ConsoleCursorType type, bool reverse = false, bool isScreen = false, float scale = 1)
    {
        // Only one cursor is visible at a time, so every cursor is hidden before the new one is
        // chosen.
        foreach (RectTransform cursor in cursors) 
        {
            cursor.gameObject.SetActive(false);
        }

        curCursor = GetCursor(type);
        curCursorPlace = place;
        curScale = scale;
        isScreenPoint = isScreen;

        // The cursor is placed before it is activated, so it does not appear for a frame at its
        // old position.
        UpdateCursorPosition();

        var localScale = curCursor.localScale;
        // Only the sign of x is set here; CalculateScale keeps each axis's sign on later frames
        // while it resets the magnitude.
        localScale.x = reverse ? -Mathf.Abs(localScale.x) : Mathf.Abs(localScale.x);
        curCursor.localScale = localScale * scale;

        curCursor.gameObject.SetActive(true);

        Select();
    }

    private void UpdateCursorPosition()
    {
        if (curCursorPlace == null)
        {
            return;
        }

        Vector3 screenPos = curCursorPlace.position;

        // Targets on camera or world-space canvases are projected to screen pixels through
        // mainCam.
        if (isScreenPoint == false)
        {
            screenPos = RectTransformUtility.WorldToScreenPoint(mainCam, curCursorPlace.position);
        }

        curCursor.anchoredPosition = screenPos;
    }

    private void OnResolutionChanged(Vector2Int res)
    {
    }

    private RectTransform GetCursor(ConsoleCursorType type)
    {
        int idx = (int)type;

        // An index past the end of the array returns null instead of throwing.
        if (idx < cursors.Length)
        {
            return cursors[idx];
        }
        else
        {
            return null;
        }
    }

    private void CalculateActive()
    {
        if (InputManager.Instance.IsGamePad == false)
        {
            InactiveAll();
            return;
        }
        
        var selectObject = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        if (selectObject == null)
        {
            // Cursors are hidden only on the frame the selection is lost, not on every frame while
            // nothing is selected.
            if (selectObjectExist)
            {
                InactiveAll();
            }
            selectObjectExist = false;
            curCursorPlace = null;
            return;
        }

        // A selected object that has been deactivated is cleared from the EventSystem, so a new
        // selection can be made.
        if (selectObject.gameObject.activeInHierarchy == false)
        {
            InactiveAll();

            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(null);
        }

        selectObjectExist = true;
    }

    private void InactiveAll()
    {
        for (int i = 0; i < cursors.Length; ++i)
        {
            cursors[i].gameObject.SetActive(false);
        }
    }

    //커서 기본 스케일 갱신
    private void CalculateScale()
    {
        for (int i = 0; i < cursors.Length; ++i)
        {
            Vector3 adjustScale = Vector3.one;
            Vector3 curScale = cursors[i].localScale;
            
            if (curScale.x < 0)
            {
                adjustScale.x = -1;
            }
            if (curScale.y < 0)
            {
                adjustScale.y = -1;
            }

            // Sets the magnitude to the screen width divided by 1920, times curScale, and keeps
            // only the sign of each axis; at 1280 pixels wide with curScale 1.5, the scale becomes
            // 1280 / 1920 * 1.5 = 1.0.
            cursors[i].localScale = adjustScale * (Screen.width / FIXED_WIDTH) * this.curScale;
        }
    }

    private void Deselect()
    {
        // Fades the whole cursor group out over 0.15 seconds, then hides every cursor.
        canvasGroup.DOFade(0f, 0.15f).OnComplete(InactiveAll);
    }

    private void Select()
    {
        // Kills any running fade first, so a pending Deselect cannot finish and hide the cursor
        // that was just shown.
        canvasGroup.DOKill();
        canvasGroup.DOFade(1f, 0.5f);
    }

    private void OnDestroy()
    {
        // Removes the same handlers that Start registered.
        EventManager<Vector2Int>.StopListening(EventName.OnChangeResolution, OnResolutionChanged);

        EventManager.StopListening(EventName.OnSceneChangeComplete, FindMainCam);

        EventManager.StopListening(EventName.OnSettingWindowInactive, Deselect);
        EventManager.StopListening(EventName.OnPauseWindowInactive, Deselect);
        EventManager.StopListening(EventName.OnQuitWindowInactive, Deselect);
    }
}
