/*
 * Renders the attached camera into a RenderTexture that matches the screen's aspect ratio but is
 * capped at 2560 wide or 1440 tall. It resizes the texture when an OnChangeResolution event
 * arrives. Other components read the texture through RT.
 */
using UnityEngine;

public class RTScaler : MonoBehaviour
{
    private RenderTexture rt;
    public RenderTexture RT => rt;

    private Camera camera;

    private const int MAX_WIDTH = 2560;
    private const int MAX_HEIGHT = 1440;

    private float firstRatio;

    private void Awake()
    {
        int width = Screen.width;
        int height = Screen.height;
        
        Vector2Int scale = GetRTScale();

        rt = new RenderTexture(scale.x, scale.y, 0);

        camera = GetComponent<Camera>();

        if (camera)
        {
            camera.targetTexture = rt;
        }

        EventManager.StartListening(EventName.OnChangeResolution, OnChangeResolution);
    }

    private void Start()
    {
        firstRatio = (float)Screen.height / Screen.width;
    }

    private Vector2Int GetRTScale()
    {
        int width = Screen.width;
        int height = Screen.height;
        
        float ratio = (float)height / width;
        
        // Width is checked first; height is capped only when width is already within the limit.
        // Example: 3840x2160 has ratio 0.5625 and becomes 2560x1440, while a portrait 1080x1920
        // becomes 810x1440.
        if (width > MAX_WIDTH)
        {
            width = MAX_WIDTH;
            height = (int)(width * ratio);
        }
        else if (height > MAX_HEIGHT)
        {
            height = MAX_HEIGHT;
            width = (int)(height * (1 / ratio));
        }
        
        return new Vector2Int(width, height);
    }

    private void OnChangeResolution()
    {
        // A created RenderTexture must be released before its size can change. Unity recreates it
        // on next use.
        rt.Release();

        Vector2Int scale = GetRTScale();

        rt.width = scale.x;
        rt.height = scale.y;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnChangeResolution, OnChangeResolution);
    }
}
