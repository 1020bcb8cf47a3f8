/*
 * Shows an extra camera, matched to the main camera's position and viewport, once the game is
 * cleared; it subscribes in Awake before Start hides it, so the listener stays registered while
 * the object is inactive.
 */
using UnityEngine;

public class ClearCamera : MonoBehaviour
{
    private void Awake()
    {
        EventManager.StartListening(EventName.OnGameClear, CameraOn);
        
        transform.position = Camera.main.transform.position;
    }

    private void Start()
    {
        GetComponent<Camera>().rect = Camera.main.rect;
        gameObject.SetActive(false);
    }

    void CameraOn()
    {
        gameObject.SetActive(true);
    }
    
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, CameraOn);
    }
}
