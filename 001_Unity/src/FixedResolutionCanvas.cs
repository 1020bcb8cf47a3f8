/*
 * In Awake, moves every existing canvas child under a new "Root" RectTransform sized to the
 * CanvasScaler's reference resolution. It then picks the scaler's width/height match by comparing
 * the screen aspect to 16:9. The match is recomputed whenever OnChangeResolution fires.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FixedResolutionCanvas : MonoBehaviour
{
    private Camera mainCam;
    private Canvas canvas;
    private CanvasScaler canvasScaler;
   
    private void Awake()
    {
        mainCam = Camera.main;
        canvas = GetComponent<Canvas>();
        canvasScaler = GetComponent<CanvasScaler>();

        Add16x9Root();
        OnWindowSizeChanged();
        EventManager.StartListening(EventName.OnChangeResolution, OnWindowSizeChanged);
    }

    private void Add16x9Root()
    {
        List<Transform> objList = new List<Transform>();
        // Children are copied to a list first because reparenting while iterating the canvas
        // transform would change the set being iterated.
        foreach (Transform obj in canvas.transform)
        {
            objList.Add(obj);
        }
        
        Transform defaultTransform = new GameObject("Root").transform;
        defaultTransform.SetParent(canvas.transform);
        var newRoot = defaultTransform.gameObject.AddComponent<RectTransform>();
        newRoot.anchoredPosition = Vector2.zero;
        newRoot.sizeDelta = new Vector2(canvasScaler.referenceResolution.x,
            canvasScaler.referenceResolution.y);
        newRoot.localScale = Vector3.one;
        foreach (var obj in objList)
        {
            // worldPositionStays false keeps each child's local layout, now relative to the
            // reference-sized root.
            obj.SetParent(newRoot, false);
        }
    }
    
    private void OnWindowSizeChanged()
    {
        float width = Screen.width;
        float height = Screen.height;
        float targetRatio = 16.0f / 9.0f;
        // Example: 1280x1024 gives 1.25/1.778, about 0.70, below 1, so width is matched. 2560x1080
        // gives about 1.33, so height is matched.
        float ratio = (width / height) / targetRatio;
        
        if (ratio < 1)
        {
            canvasScaler.matchWidthOrHeight = 0;
            return;
        }
        canvasScaler.matchWidthOrHeight = 1;
    }

    private void ChangeToScreenSpace()
    {
        if (canvas && mainCam)
        {
            int originalOrder = canvas.sortingOrder;
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = mainCam;
            // Higher sorting orders sit closer to the camera: order 0 gives distance 10, order 20
            // gives 8.
            canvas.planeDistance = 10 + (-originalOrder * 0.1f);
            return;
        }
        
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnChangeResolution, OnWindowSizeChanged);
    }
}
