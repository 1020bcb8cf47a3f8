/*
 * Cleans an antique's meshes by painting into a mask render texture for each mesh. Awake picks GPU
 * kernels or, when compute shaders are missing or fail a read-back test, the ComputeSoftware
 * routines, and that choice holds for the rest of the run. InitiateAntiqueMesh builds each mesh's
 * mask, paint and completion resources. ChangeMeshRenderer rebinds the kernels and renderers to
 * whichever mesh is about to be touched. A paint call goes from a ray hit through a RayPaint grid
 * lookup to a scrub on each mesh, and LateUpdate dries the current antique's meshes a little each
 * frame. GPU kernel bindings persist between calls, so the target mesh must be bound before each
 * GPU paint, bucket or init step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using Antique.Utils.Extensions;
using UnityEngine.UI;

public class ComputeShaderController : MonoBehaviour
{
    [SerializeField]
    private ComputeShader computeShader;

    //  CS
    private RenderTexture targetRenderTexture;
    private LayerMask antiqueMask;

    [Header("Brush Options")]
    // NOTE: This angle is absolute angle!
    [SerializeField][Range(0, 360)]
    private float brushAngle;

    [SerializeField]
    private BrushData brushData;

    [SerializeField]
    private BrushCursor brushCursor;

    [Header("Completion")]
    [SerializeField][Range(0, 1)]
    private float completionThreshold = 0.2f;

    [Header("Drying")]
    [SerializeField]
    private bool enableDrying = true;
    [SerializeField]
    private float passiveDryAmount = 0.01f;

    /// <summary>
    /// Shared by all instances. When true, the ComputeSoftware path is used and ComputeShaderJob
    /// stays null, so each ComputeShaderJob?. call in this class does nothing.
    /// </summary>
    private static bool software;
    public static bool SOFTWARE => software;

    public CompletionController Completion { get; private set; }
    public ComputeShaderJob ComputeShaderJob { get; private set; }
    private void Awake()
    {
        // Software mode is the default. It is cleared only when compute shaders are supported and
        // the one-texel read-back check passes; otherwise the job is dropped and the property
        // stays null.
        software = true;
        ComputeShaderJob job = null;
        if (SystemInfo.supportsComputeShaders)
        {
            job = new ComputeShaderJob();
            job.Init(computeShader);
            job.FindKernels();

            if (job.ValidateMainTextureRead())
            {
                software = false;
                ComputeShaderJob = job;
            }
        }

        // In software mode the completion controller receives a null job.
        Completion = new CompletionController(ComputeShaderJob, ChangeMeshRenderer, completionThreshold);

        // Initializing the members
        antiqueMask = LayerMask.NameToLayer("Antique");
    }

    private void Start()
    {
        SetCursorVisible(false);

        // The cleaning scene's antique, spawned in Awake, gets its mask textures before anything
        // reads them; scenes without one set up their antiques themselves.
        AntiqueBase antique = MonoSingleton<GameManager>.Instance.CurrentAntique;
        if (antique != null)
        {
            antique.AntiqueMeshes.ForEach(InitiateAntiqueMesh);
        }

        // Rotation events overwrite brushAngle, which both UpdateCursor overloads hand to the
        // cursor; OnDestroy removes this same handler.
        EventManager<float>.StartListening(EventName.OnToolRotated, ChangeAngle);
    }

    private void LateUpdate()
    {
        if(enableDrying)
        {
            DryObjectStep();
        }
    }

    public void ChangeBrushData(BrushData data)
    {
        // In software mode only this field and the cursor change; RayGridPaint passes brushData
        // straight to ComputeSoftware on each stroke.
        brushData = data;

        ComputeShaderJob?.ChangeBrushData(brushData);

        this.brushCursor.SetCursorScale(brushData.brushSize);
    }

    public void SetCursorVisible(bool visible)
    {
        brushCursor?.SetCursorVisible(visible);
    }

    public void UpdateCursor(Vector3 position, Vector3 normal)
    {
        brushCursor?.UpdateCursorTransform(position, normal, brushAngle);
    }

    public void UpdateCursor(Vector3 position, Vector3 normal, Transform obj)
    {
        brushCursor?.UpdateCursorTransform(position, normal, brushAngle, obj);
    }

    public void UpdateLastPoint(Vector3 point, Vector3 normal)
    {
        UpdateCursor(point, normal);
    }
    public void PaintOnRayHit(RaycastHit rayHit, Transform cursorTrn, Vector3 rayOrigin, Vector3 rayDir, float maxDist = -1, bool autoCleaner = true)
    {
        if (rayHit.collider)
        {
            // Only colliders that map to a mesh of the current antique are painted; any other hit
            // is ignored.
            AntiqueMesh meshCache = MonoSingleton<GameManager>.Instance.CurrentAntique.GetAntiqueMesh(rayHit.collider.gameObject);
            if (meshCache)
            {

                ChangeMeshRenderer(meshCache);

                // A null cursor transform falls back to the brush cursor's input transform.
                if (cursorTrn == null)
                    cursorTrn = brushCursor.InputCursorTrn;

                RayGridPaint(cursorTrn, rayOrigin, rayDir, maxDist, autoCleaner);
            }
        }
    }

    public void PaintOnMousePos(RaycastHit rayHit, float maxDist = -1)
    {
        // Starts the ray 0.2 units above the surface along the normal and aims it back inward.
        // With the default maxDist of 0.4, the ray reaches about 0.2 units below the hit point.
        Vector3 rayOrigin = rayHit.point + rayHit.normal * 0.2f;
        Vector3 rayDir = -rayHit.normal;

        if (maxDist < 0)
        {
            maxDist = 0.4f;
        }

        PaintOnRayHit(rayHit, brushCursor.InputCursorTrn, rayOrigin, rayDir, maxDist, false);
    }

    private void RayGridPaint(Transform cursorTrn, Vector3 rayOrigin, Vector3 rayDir, float maxDist = -1, bool autoCleaner = true)
    {
        ComputeShaderJob?.OnPaintingStart();

        //  遮罩的图层
        RayPaint.SetLayer(antiqueMask);
        RayPaint.SetBrushTex(brushData);
        RayPaint.SetAntique(MonoSingleton<GameManager>.Instance.CurrentAntique);
        // Returns, for each mesh the brush covers, the texel grid positions it touched, so one
        // stroke can span several meshes.
        var allMeshRTPoses = RayPaint.GetGridIdxDict(cursorTrn, rayOrigin, rayDir, maxDist, autoCleaner);


        if (SOFTWARE)
        {
            foreach (var meshRTPoses in allMeshRTPoses)
            {
                //  当前检测与擦拭的模型缓存
                var meshCache = meshRTPoses.Key;

                //  替换渲染器脚本参数
                ChangeMeshRenderer(meshCache);

                // Duplicates are removed, then each position becomes a row-major texel index: (3,
                // 2) on a 1024-wide texture gives 3 + 2 × 1024 = 2051.
                List<Vector2Int> midPoses = meshRTPoses.Value.Distinct().ToList();
                int[] minIds = new int[midPoses.Count];

                for (int i = 0; i < midPoses.Count; i++)
                {
                    minIds[i] = midPoses[i].x + midPoses[i].y * meshCache.TargetRT.width;
                }

                ComputeSoftware.SoftwareScrub(meshCache.TargetRT, meshCache[CleaningTextureType.ModifierTex], minIds, brushData);
            }
        }
        else
        {
            // Collects one buffer per mesh and releases them only after every mesh has been
            // dispatched.
            List<ComputeBuffer> uvIndicesBuffers = new List<ComputeBuffer>();
            foreach (var meshRTPoses in allMeshRTPoses)
            {
                //  当前检测与擦拭的模型缓存
                var meshCache = meshRTPoses.Key;

                //  替换渲染器脚本参数
                ChangeMeshRenderer(meshCache);

                ComputeShaderJob?.Paint(uvIndicesBuffers, meshRTPoses);
            }

            uvIndicesBuffers.ForEach(x => x.Release());
        }
    }

    /// <summary>
    /// Creates the GPU-writable mask and paint textures for a mesh, replaces any missing clear,
    /// dirt or modifier texture with white, and applies the initial mask layers. It then registers
    /// the resources on the mesh and measures its maximum completion. Call it before the mesh is
    /// painted or measured.
    /// </summary>
    public void InitiateAntiqueMesh(AntiqueMesh antiqueMesh)
    {
        int texResolution = antiqueMesh.TexResolution;
        // Blits the built-in white texture into a square render texture of the mesh's resolution
        // and converts it to a Texture2D in the given format.
        Texture2D CreateWhiteTex(int resolution, TextureFormat format)
        {
            var whiteRT = new RenderTexture(texResolution, texResolution, 0);
            Graphics.Blit(Texture2D.whiteTexture, whiteRT);
            return whiteRT.ToTexture2D(format);
        }

        RenderTexture whiteMaskRT = CreateRenderTex(texResolution);
        whiteMaskRT.ToTexture2D(TextureFormat.RGB24);
        whiteMaskRT.name = "MaskRT";
        RenderTexture paintRT = CreateRenderTex(texResolution);
        paintRT.name = "PaintRT";
        foreach (var renderer in antiqueMesh.MeshRenderers)
        {
            SetPaintTargetLayerRT(paintRT, renderer);
        }

        Texture2D modifierTex = antiqueMesh[CleaningTextureType.ModifierTex];
        Texture2D clearTex = antiqueMesh[CleaningTextureType.ClearTex];
        Texture2D dirtTex = antiqueMesh[CleaningTextureType.Dirt];
        if (clearTex == null)
        {
            if (clearTex == null)
            {
                clearTex = CreateWhiteTex(texResolution, TextureFormat.RGB24);
            }

            antiqueMesh[CleaningTextureType.ClearTex] = clearTex;
        }
        if (dirtTex == null)
        {
            dirtTex = CreateWhiteTex(texResolution, TextureFormat.RGB24);
            antiqueMesh[CleaningTextureType.Dirt] = dirtTex;
        }
        if (modifierTex == null)
        {
            modifierTex = CreateWhiteTex(texResolution, TextureFormat.RGB24);
            antiqueMesh[CleaningTextureType.ModifierTex] = modifierTex;
        }

        // Holds one float per mask texel; a 1024 texture gives 1,048,576 entries.
        var completionBuffer = new ComputeBuffer(whiteMaskRT.width * whiteMaskRT.height, sizeof(float));

        // The kernels must be bound to the new textures first, because InitTexture below
        // dispatches the reset kernel against these bindings.
        ComputeShaderJob?.SetCSKernels(whiteMaskRT, paintRT, modifierTex, completionBuffer, clearTex, passiveDryAmount);

        foreach (var renderer in antiqueMesh.MeshRenderers)
        {
            AssignMeshRendererMaskRT(renderer, whiteMaskRT);
        }

        var Kinds = Enum.GetValues(typeof(CleaningTextureType));
        foreach (CleaningTextureType Kind in Kinds)
        {
            // EQ and MaterialTex are not mask layers and are skipped; each other kind's enum value
            // is passed as the layer index to fill.
            if (Kind == CleaningTextureType.EQ || Kind == CleaningTextureType.MaterialTex) continue;
            if (antiqueMesh.HasInitialMaskTex(Kind))
            {
                var targetInitStateTex = antiqueMesh.InitialMaskTex[Kind];
                if (SOFTWARE)
                {
                    ComputeSoftware.SoftwareReset(whiteMaskRT, targetInitStateTex, clearTex, (int)Kind);
                }
                else
                {
                    ComputeShaderJob?.InitTexture(Kind, texResolution, targetInitStateTex);
                }
            }
        }

        antiqueMesh.Init(whiteMaskRT, paintRT, completionBuffer);

        // Runs after antiqueMesh.Init so that TargetRT and the completion buffer it reads are
        // already set.
        this.InitMaxCompletion(antiqueMesh);
        Shader.SetGlobalFloat("_CompletionThreshold", completionThreshold);
        ComputeShaderJob?.SetCompletionThreshold(completionThreshold);
    }

    /// <summary>
    /// Records the highest completion the mesh can reach from its initial state. Software mode
    /// scores TargetRT against the clear texture; GPU mode goes through the completion controller,
    /// which is created here if still null.
    /// </summary>
    public void InitMaxCompletion(AntiqueMesh antiqueMesh)
    {
        Texture2D clearTex = antiqueMesh[CleaningTextureType.ClearTex];

        if (Completion == null) Completion = new CompletionController(ComputeShaderJob, ChangeMeshRenderer, completionThreshold);

        if (SOFTWARE)
        {
            antiqueMesh.MaxCompletion = ComputeSoftware.SoftwareCompletion(antiqueMesh.TargetRT, clearTex, completionThreshold);
        }
        else
        {
            antiqueMesh.MaxCompletion = Completion.GetCompletion(antiqueMesh);
        }
    }
    /// <summary>
    /// 将【渲染结果（laterPaint）】作为 PaintRT 赋值给 【渲染器】
    /// </summary>
    /// <param name="renderTexture"></param>
    /// <param name="renderer"></param>
    private void SetPaintTargetLayerRT(RenderTexture renderTexture, MeshRenderer renderer)
    {

        MaterialPropertyBlock mbp = new MaterialPropertyBlock();

        // Reads the renderer's existing block first so that other per-renderer properties, such as
        // _LayerMaskRT, survive the write.
        renderer.GetPropertyBlock(mbp);

        mbp.SetTexture("_LayerPaintRT", renderTexture);

        renderer.SetPropertyBlock(mbp);

    }
    /// <summary>
    /// Makes this mesh the current target: stores its mask, binds its textures and completion
    /// buffer to the kernels, and points its renderers at its mask. A missing clear texture is
    /// replaced once with a solid red texture the size of the mask and stored on the mesh.
    /// </summary>
    public void ChangeMeshRenderer(AntiqueMesh antiqueMesh)
    {
        targetRenderTexture = antiqueMesh.TargetRT;
        var clearTex = antiqueMesh[CleaningTextureType.ClearTex];

        if(clearTex == null)
        {
            clearTex = new Texture2D(antiqueMesh.TargetRT.width, antiqueMesh.TargetRT.height);
            for (int i = 0; i < clearTex.width; i++)
            {
                for (int j = 0; j < clearTex.height; j++)
                {
                    clearTex.SetPixel(i, j, Color.red);
                }
            }
            clearTex.Apply();
            antiqueMesh[CleaningTextureType.ClearTex] = clearTex;
        }

        ComputeShaderJob?.SetCSKernels(antiqueMesh.TargetRT, antiqueMesh.PaintRT, antiqueMesh[CleaningTextureType.ModifierTex], antiqueMesh.CompletionBuffer, clearTex, passiveDryAmount);

        foreach (var renderer in antiqueMesh.MeshRenderers)
        {
            AssignMeshRendererMaskRT(renderer, antiqueMesh.TargetRT);
        }
    }
    private RenderTexture CreateRenderTex(int texResolution)
    {

        // Random write is enabled so compute kernels can write the texture; point filtering keeps
        // texel values from blending when sampled.
        RenderTexture so = new RenderTexture(texResolution, texResolution, 0, RenderTextureFormat.ARGB32)
        {
            enableRandomWrite = true
        };
        so.filterMode = FilterMode.Point;

        so.Create();

        return so;

    }

    private void AssignMeshRendererMaskRT(MeshRenderer meshRenderer, RenderTexture renderTexture)
    {

        // Null renderers are skipped; reading the block first keeps _LayerPaintRT and other
        // per-renderer values.
        if (meshRenderer == null) return;

        MaterialPropertyBlock mbp = new MaterialPropertyBlock();

        meshRenderer.GetPropertyBlock(mbp);

        mbp.SetTexture("_LayerMaskRT", renderTexture);

        meshRenderer.SetPropertyBlock(mbp);

    }

    // UI Control
    /// <summary>
    /// 调用油漆桶功能
    /// </summary>
    /// <param name="color"></param>
    public void CSBucket(Color color)
    {
        AntiqueBase antique = MonoSingleton<GameManager>.Instance.CurrentAntique;
        if (antique != null)
        {
            foreach (var mesh in antique.AntiqueMeshes)
            {
                // ChangeMeshRenderer has to run first, because the GPU bucket kernel fills
                // whichever texture was last bound as its main texture.
                ChangeMeshRenderer(mesh);
                FillBucket(mesh.TargetRT, color);
            }
        }
        else
        { // this should not happen
            // Without a current antique, fills the last target stored by ChangeMeshRenderer.
            FillBucket(targetRenderTexture, color);
        }
    }

    private void ChangeAngle(float _angle)
    {
        brushAngle = _angle;
    }

    private void DryObjectStep()
    {
        // Does nothing while no GameManager or current antique exists.
        if(MonoSingleton<GameManager>.Instance == null || MonoSingleton<GameManager>.Instance.CurrentAntique == null)
        {
            return;
        }

        var meshes = MonoSingleton<GameManager>.Instance.CurrentAntique.AntiqueMeshes;
        if (meshes == null)
            return;
        foreach (var mesh in meshes)
        {
            if (SOFTWARE)
            {
                // The amount is scaled by frame time: 0.01 × 0.0167 s gives about 0.000167 per
                // frame at 60 fps, or 0.01 per second.
                ComputeSoftware.SoftwareDry(mesh.TargetRT, passiveDryAmount * Time.deltaTime);
            }
            else
            {
                ComputeShaderJob?.Dry(mesh.TargetRT, passiveDryAmount * Time.deltaTime);
            }
        }
    }
    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnToolRotated, ChangeAngle);
    }

    private void FillBucket(RenderTexture tex, Color color)
    {
        if(SOFTWARE)
        {
            ComputeSoftware.SoftwareBucket(tex, color);
        }
        else
        {
            ComputeShaderJob?.Bucket(tex, color);
        }
    }
}
