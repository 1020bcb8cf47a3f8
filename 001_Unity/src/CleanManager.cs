using System;
using UnityEngine;

/// <summary>
/// Casts the cleaning point onto the antique every frame and tells the tools when it enters, stays
/// over and leaves it. The point follows the mouse, lagging behind while a tool sets a max speed.
/// </summary>
public class CleanManager : MonoSingleton<CleanManager>
{
    public event Action<RaycastHit> OnMouseEnterObject;
    public event Action<RaycastHit> OnMouseOverlappedObject;
    public event Action<RaycastHit> OnMouseExitObject;
    public event Action OnMouseNotOverlappedObject;

    private ComputeShaderController shaderController;
    private int antiqueMask;
    private Vector3 mousePoint;
    /// <summary>
    /// Negative means no cap: the point sits on the mouse.
    /// </summary>
    private float maxSpeed = -1f;
    private bool overlapped;
    private RaycastHit lastHit;

    public Vector3 MousePoint => mousePoint;

    /// <summary>
    /// The scene's controller; looked up again once the scene that held it is gone.
    /// </summary>
    public ComputeShaderController ShaderController
    {
        get
        {
            if (shaderController == null)
            {
                shaderController = FindObjectOfType<ComputeShaderController>();
            }
            return shaderController;
        }
    }

    private void Awake()
    {
        antiqueMask = LayerMask.GetMask("Antique");
    }

    private void Update()
    {
        FollowMouse();

        // The manager outlives the cleaning scene, and some scenes have no camera.
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }

        if (Physics.Raycast(cam.ScreenPointToRay(mousePoint), out RaycastHit hit, Mathf.Infinity, antiqueMask))
        {
            if (!overlapped)
            {
                overlapped = true;
                OnMouseEnterObject?.Invoke(hit);
            }
            lastHit = hit;
            OnMouseOverlappedObject?.Invoke(hit);
        }
        else
        {
            if (overlapped)
            {
                overlapped = false;
                OnMouseExitObject?.Invoke(lastHit);
            }
            OnMouseNotOverlappedObject?.Invoke();
        }
    }

    /// <summary>
    /// With a cap the point closes maxSpeed * deltaTime of its distance to the mouse each frame, so
    /// 0 holds it still; without one it is on the mouse.
    /// </summary>
    private void FollowMouse()
    {
        Vector3 mouse = MonoSingleton<InputManager>.Instance.MousePosition;
        mousePoint = maxSpeed < 0f ? mouse : Vector3.Lerp(mousePoint, mouse, maxSpeed * Time.deltaTime);
    }

    /// <summary>
    /// A negative speed removes the cap.
    /// </summary>
    public void SetMaxSpeed(float speed)
    {
        maxSpeed = speed;
    }

    public void ResetMaxSpeed()
    {
        maxSpeed = -1f;
    }

    /// <summary>
    /// Puts the point on the mouse at once.
    /// </summary>
    public void UpdateMousePoint()
    {
        mousePoint = MonoSingleton<InputManager>.Instance.MousePosition;
    }

    /// <summary>
    /// Resets the static shutdown flag before scene load so entering play mode without a domain
    /// reload does not leave it set.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        shuttingDown = false;
    }
}
