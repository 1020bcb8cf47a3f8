/*
 * Pressing G sweeps a wCount by hCount grid of rays from the main camera across the viewport, one
 * column per coroutine step, and paints each point where a ray hits the antique layer with a brush
 * whose crevice and flat strengths are set to 100. Pressing V gives each antique mesh a new white
 * mask texture. The remaining public methods pass save and clear calls on to scene objects.
 */
using System.Collections;
using UnityEngine;

public class AutoCleaner : MonoBehaviour
{
    [SerializeField]
    LayerMask antiqueLayer;
    
    [SerializeField]
    BrushData brushData;

    [SerializeField]
    int wCount;
    [SerializeField]
    int hCount;

    Camera mainCam;

    Paint paint;

    ComputeShaderController csc;

    /// <summary>
    /// Set while CleanCoroutine runs; CleanObject checks it so a second G press cannot start an
    /// overlapping sweep.
    /// </summary>
    bool processing = false;

    /// <summary>
    /// Created once in Start and reused for every hit, posed at the ray origin and direction before
    /// each paint call.
    /// </summary>
    Transform cursorTransform;

    private void Start()
    {
        mainCam = Camera.main;
        cursorTransform = new GameObject("Cursor Transform").transform;
        csc = FindObjectOfType<ComputeShaderController>();
        paint = new Paint(csc);

        brushData.brushCreviceStrength = 100;
        brushData.brushFlatStrength = 100;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.G))
        {
            CleanObject();
        }
        if(Input.GetKeyDown(KeyCode.V))
        {
            ResetRT();
        }
    }

    /// <summary>
    /// Gives each antique mesh a point-filtered ARGB32 texture at its TexResolution, cleared to
    /// white, and binds that same texture to every renderer's _LayerMaskRT and to TargetRT, so
    /// shading and painting share it.
    /// </summary>
    public void ResetRT()
    {
        foreach (AntiqueMesh mesh in FindObjectOfType<AntiqueBase>().AntiqueMeshes)
        {
            // bind texture for compute shader
            RenderTexture rt = new RenderTexture(mesh.TexResolution, mesh.TexResolution, 0, RenderTextureFormat.ARGB32);
            rt.filterMode = FilterMode.Point;
            // Random write access is required for a compute shader to write into the texture.
            rt.enableRandomWrite = true;

            RenderTexture groundMaskTex = rt;
            groundMaskTex.Create();

            RenderTexture.active = groundMaskTex;

            GL.Begin(GL.TRIANGLES);
            GL.Clear(true, true, Color.white);
            GL.End();

            foreach (MeshRenderer meshRenderer in mesh.MeshRenderers)
            {
                meshRenderer.material.SetTexture("_LayerMaskRT", groundMaskTex);
            }

            mesh.TargetRT = groundMaskTex;
        }
    }
    
    public void CleanObject()
    {
        if (processing)
            return;

        StartCoroutine(CleanCoroutine());
    }

    IEnumerator CleanCoroutine()
    {
        processing = true;

        EventManager.TriggerEvent(EventName.OnAntiqueBlockInactiveAll);

        paint.ChangeBrush(brushData);

        yield return null;

        for (int i = 0; i < wCount; i++)
        {
            // Only columns that hit something yield, so empty columns run in the same frame as the
            // next one.
            if (Clean(i))
                yield return null;
        }
        processing = false;
    }

    bool Clean(int curW)
    {
        bool clean = false;

        for (int i = 0; i < hCount; i++)
        {
            // Viewport coordinates run from 0 up to but not including 1: with wCount 4 and hCount
            // 2, x takes 0, 0.25, 0.5 and 0.75 and y takes 0 and 0.5, so the right and top edges
            // are never sampled.
            Vector3 viewportPoint = new Vector3((float)curW / wCount, (float)i / hCount);
            Ray ray = mainCam.ViewportPointToRay(viewportPoint);

            if (Physics.Raycast(ray, out RaycastHit hit, 10000f, antiqueLayer))
            {
                cursorTransform.position = ray.origin;
                cursorTransform.forward = ray.direction;
                clean = true;
                paint.PaintOnRayHit(hit, cursorTransform, cursorTransform.position, cursorTransform.forward, 10000f);
            }
        }
        return clean;
    }

    public void SaveClearTex()
    {
        foreach (AntiqueMesh mesh in FindObjectsOfType<AntiqueMesh>())
        {
            mesh.SaveClearTexture();
        }
    }

    public void SaveClearTexBasedRT()
    {
        foreach (AntiqueMesh mesh in FindObjectsOfType<AntiqueMesh>())
        {
            mesh.SaveClearTextureBasedRT();
        }
    }

    public void SaveRT()
    {
        foreach (AntiqueMesh mesh in FindObjectsOfType<AntiqueMesh>())
        {
            mesh.SaveRT();
        }
    }

    public void ClearAll()
    {
        FindObjectOfType<PerfectionCheck>().AutoSuccess = false;
        FindObjectOfType<ComputeShaderController>().CSBucket(Color.black);
    }
}
