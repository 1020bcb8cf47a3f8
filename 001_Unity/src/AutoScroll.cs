/*
 * Keeps the selected UI element in view inside a vertical ScrollRect during non-mouse navigation.
 * Each frame, when the selection changes to an element whose nearest ScrollRect ancestor is this
 * one, CalculateScroll maps the element's rect into viewport space and shifts
 * verticalNormalizedPosition by the overflow plus padding. The overflow is converted to a
 * normalized amount using one over the content-minus-viewport height. Elements listed in
 * topGameObjects or bottomGameObjects snap the scroll fully to the top or bottom instead. The
 * ScrollRect must be on the same GameObject.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AutoScroll : MonoBehaviour
{

    [SerializeField] private RectTransform viewPortRectTransform; 
    [SerializeField] private RectTransform contentRectTransform;
    [SerializeField] private GameObject[] topGameObjects;
    [SerializeField] private GameObject[] bottomGameObjects;
    private GameObject bottomGameObject;
    [SerializeField] private GameObject bottomGameObjectSteamDeck;
    
    [SerializeField] float padding = 30;
    
    private ScrollRect scrollRect;
    private GameObject selected;
    private GameObject lastSelected;

    /// <summary>
    /// Normalized scroll per unit of content height, recomputed on every handled selection change
    /// so content resizes are picked up.
    /// </summary>
    private float unitNormalized;

    private void Start()
    {
        scrollRect = GetComponent<ScrollRect>();
        // On a Steam Deck the Steam Deck-specific object replaces bottomGameObject.
        if (SteamManager.Initialized && Steamworks.SteamUtils.IsSteamRunningOnSteamDeck())
            bottomGameObject = bottomGameObjectSteamDeck;
    }
    private void Update()
    {
        // While the mouse is in use, selection-driven scrolling is skipped so pointer scrolling is
        // left alone.
        if (MonoSingleton<InputManager>.Instance.IsMouse)
            return;
        
        if (IsScroll())
        {
            // Example: content 1000 tall, viewport 400 tall gives a difference of 600, so
            // unitNormalized is 1/600 and a 60-unit overflow moves the scroll by 0.1.
            float differHeight = contentRectTransform.rect.height - viewPortRectTransform.rect.height; 
            unitNormalized = 1 / Mathf.Abs(differHeight);
            
            CalculateScroll();
            // Remembered only after a scroll pass, so the same selection is not handled again on
            // later frames.
            lastSelected = selected;
        }
    }
    private bool IsScroll()
    {
        selected = EventSystem.current.currentSelectedGameObject;
        if (selected == null)
            return false;

        // Scrolling happens once per selection change, not every frame.
        if (selected == lastSelected)
            return false;
        
        if (selected.transform.IsChildOf(contentRectTransform) == false) 
            return false;

        // Walks up from the parent to the nearest ScrollRect, so elements inside a nested scroll
        // view are left to that inner ScrollRect.
        GameObject curObject = selected.transform.parent.gameObject;
        while (true)
        {
            var component = curObject.gameObject.GetComponent<ScrollRect>();
            if (component != null)
            {
                if (component == scrollRect)
                    return true;
                
                return false;
            }
            curObject = curObject.transform.parent.gameObject;
        }
    }
    private void CalculateScroll()
    {
        RectTransform selectRectTransform = selected.GetComponent<RectTransform>();
        
        Rect selectRect = selectRectTransform.rect;
        Rect selectRectInViewPort = GetRectinViewportSpace(selectRect,selectRectTransform);

        float addValue = 0;
        
        // Top and bottom objects bypass the offset math and pin the scroll to an end, so edge
        // elements are never left partly clipped.
        foreach (var temp in topGameObjects)
        {
            if (selected == temp)
            {
                scrollRect.verticalNormalizedPosition = 1;
                return;
            }
        }
        
        foreach (var temp in bottomGameObjects)
        {
            if (selected == temp)
            {
                scrollRect.verticalNormalizedPosition = 0;
                return;
            }
        }
        
        // In viewport space y grows upward. Example: element yMax 220, viewport yMax 200, padding
        // 30 gives addValue 50, which raises the normalized position and scrolls toward the top.
        if (selectRectInViewPort.yMax > viewPortRectTransform.rect.yMax) 
            addValue = selectRectInViewPort.yMax - viewPortRectTransform.rect.yMax + padding;
        
        else if (viewPortRectTransform.rect.yMin > selectRectInViewPort.yMin) 
            addValue = -(viewPortRectTransform.rect.yMin - selectRectInViewPort.yMin + padding);
       
        else
            return;
            
        // Clamped to 0..1, so overshoot near either end stops at the edge.
        scrollRect.verticalNormalizedPosition = Mathf.Clamp(scrollRect.verticalNormalizedPosition + addValue * unitNormalized, 0, 1); 
    }
    /// <summary>
    /// Only the rect's min and max corners are carried from the element's local space, through
    /// world space, into the viewport's local space.
    /// </summary>
    private Rect GetRectinViewportSpace(Rect targetRect,RectTransform targetRectTransform) 
    {
        Rect targetRectInWorldSpace = TransformLocalToWorld(targetRect, targetRectTransform); 
        Rect targetRectInLocalSpace = TransformWorldToLocal(targetRectInWorldSpace, viewPortRectTransform); 
        return targetRectInLocalSpace;
    }
    private Rect TransformLocalToWorld(Rect rect, RectTransform baseSapce)
    {
        return new Rect()
        {
            min = baseSapce.TransformPoint(rect.min),
            max = baseSapce.TransformPoint(rect.max)
        };
    }
    private Rect TransformWorldToLocal(Rect rect, RectTransform baseSpace)
    {
        return new Rect()
        {
            min = baseSpace.InverseTransformPoint(rect.min),
            max = baseSpace.InverseTransformPoint(rect.max)
        };
    }
    
    /// <summary>
    /// A replacement list takes effect from the next selection change.
    /// </summary>
    public void SetTopGameObjects(params GameObject[] gameObjects)
    {
        topGameObjects = gameObjects;
    }
    
    public void SetBottomGameObjects(params GameObject[] gameObjects)
    {
        bottomGameObjects = gameObjects;
    }
}
