/*
 * Wraps one compute shader and its kernel indices so masks can be reset, filled, scrubbed, dried
 * and measured on the GPU. FindKernels must run before any dispatch, and SetCSKernels binds one
 * mesh's textures and completion buffer to the kernels. Those bindings persist on the shader, so
 * Bucket, InitTexture and Paint act on whichever mesh was bound last. ValidateMainTextureRead
 * round-trips one known texel to decide whether this path is used at all. Dispatches divide sizes
 * by 8 to get thread-group counts.
 */
using System.Collections.Generic;
using UnityEngine;

public class ComputeShaderJob
{
    private int kernelResetRT;
    private int kernelBucket;
    private int kernelCompletionCheck;
    private int kernelRayScrub;
    private int kernelPassiveDry;
    /// <summary>
    /// Stays at -1 until FindKernels runs.
    /// </summary>
    private int kernelTestMainRead = -1;
    private ComputeShader computeShader;

    public int KernelResetRT => kernelResetRT;
    public int KernelBucket => kernelBucket;
    public int KernelCompletionCheck => kernelCompletionCheck;
    public int KernelRayScrub => kernelRayScrub;
    public int KernelPassiveDry => kernelPassiveDry;
    public ComputeShader ComputeShader => computeShader;
    public void Init(ComputeShader shader)
    {
        computeShader = shader;
    }
    /// <summary>
    /// Copies one initial layer into the bound mask through the reset kernel, with _InitIndex
    /// selecting the layer. A 1024 texture dispatches 128 × 128 groups.
    /// </summary>
    public void InitTexture(CleaningTextureType type, int texResolution, Texture2D targetInitStateTex)
    {
        computeShader.SetInt("_InitIndex", (int)type);

        computeShader.SetTexture(kernelResetRT, "_InitialTexture", targetInitStateTex);

        computeShader.Dispatch(kernelResetRT, texResolution / 8, texResolution / 8, 1);
    }
    public void FindKernels()
    {
        this.kernelResetRT = computeShader.FindKernel("CSResetToTextureRT");
        this.kernelBucket = computeShader.FindKernel("CSBucketRT");
        this.kernelCompletionCheck = computeShader.FindKernel("CSReadCompletion");
        this.kernelRayScrub = computeShader.FindKernel("CSRayScrub");
        this.kernelPassiveDry = computeShader.FindKernel("CSPassiveDry");
        this.kernelTestMainRead = computeShader.FindKernel("CSTestMainRead");
    }
    public void ChangeBrushData(BrushData data)
    {
        computeShader.SetFloat("_BrushFlatStrength", data.brushFlatStrength);
        computeShader.SetFloat("_BrushCreviceStrength", data.brushCreviceStrength);
        computeShader.SetFloat("_BrushWetAmount", data.brushWetness);

        computeShader.SetFloat("_BrushDirtStrength", data.brushDirtLayerStrength);
        computeShader.SetFloat("_BrushSmudgeStrength", data.brushSmudgeLayerStrength);
    }

    public void OnPaintingStart()
    {
        // Set before every stroke, so each paint targets layer 1.
        computeShader.SetInt("_ScrubTargetLayer", 1);
    }

    public void OnChangAntiqueMesh()
    {

    }

    public void SetCompletionThreshold(float threshold)
    {
        computeShader.SetFloat("_CompletionThreshold", threshold);
    }

    /// <summary>
    /// Binds one mesh's mask, paint, modifier, clear and completion resources to every kernel that
    /// uses them. Kernel indices are looked up again each call, and a null modifier texture becomes
    /// Unity's white texture. The dry amount set here is scaled by this frame's delta time, and Dry
    /// overwrites it on every call.
    /// </summary>
    public void SetCSKernels(RenderTexture targetRT, RenderTexture paintRT, Texture2D modifierTex, ComputeBuffer completionBuffer, Texture2D clearTexture, float passiveDryAmount)
    {
        FindKernels();

        if (modifierTex == null)
            modifierTex = Texture2D.whiteTexture;
        
        if (targetRT == null)
            Debug.LogError("Target Render Texture is Null!");

        computeShader.SetInt("_RenderTextureSize", targetRT.width);

        MainRT.SetMainTexture(computeShader, kernelResetRT, targetRT);
        computeShader.SetTexture(kernelResetRT, "_ClearTexture", clearTexture);

        MainRT.SetMainTexture(computeShader, kernelBucket, targetRT);

        MainRT.SetMainTexture(computeShader, kernelCompletionCheck, targetRT);
        computeShader.SetBuffer(kernelCompletionCheck, "_CompletionData", completionBuffer);
        computeShader.SetTexture(kernelCompletionCheck, "_ClearTexture", clearTexture);

        MainRT.SetMainTexture(computeShader, kernelRayScrub, targetRT);
        computeShader.SetTexture(kernelRayScrub, "_PaintRT", paintRT);
        computeShader.SetTexture(kernelRayScrub, "_ModifierTexture", modifierTex);
        computeShader.SetTexture(kernelRayScrub, "_ClearTexture", clearTexture);

        MainRT.SetMainTexture(computeShader, kernelPassiveDry, targetRT);
        computeShader.SetFloat("_PassiveDryAmount", passiveDryAmount * Time.deltaTime);
    }
    /// <summary>
    /// Writes one known color into a 1×1 random-write texture, runs the test kernel on it and reads
    /// back four floats. It returns true only if every channel matches within 0.01. Any exception
    /// counts as failure, and the test objects are freed in every case.
    /// </summary>
    public bool ValidateMainTextureRead()
    {
        static bool Approximately(Vector4 lhs, Vector4 rhs, float tolerance)
        {
            return Mathf.Abs(lhs.x - rhs.x) <= tolerance &&
                Mathf.Abs(lhs.y - rhs.y) <= tolerance &&
                Mathf.Abs(lhs.z - rhs.z) <= tolerance &&
                Mathf.Abs(lhs.w - rhs.w) <= tolerance;
        }

        if (computeShader == null)
        {
            return false;
        }

        RenderTexture testRT = null;
        Texture2D sourceTex = null;
        ComputeBuffer resultBuffer = null;
        Color sourceColor = new Color(0.25f, 0.5f, 0.75f, 1f);
        Vector4 expected = sourceColor;

        try
        {
            testRT = new RenderTexture(1, 1, 0, RenderTextureFormat.ARGB32)
            {
                enableRandomWrite = true
            };
            testRT.filterMode = FilterMode.Point;
            testRT.Create();

            sourceTex = new Texture2D(1, 1, TextureFormat.RGBA32, false);
            sourceTex.SetPixel(0, 0, sourceColor);
            sourceTex.Apply();

            // Blit changes the active render texture, so the previous one is restored.
            RenderTexture previous = RenderTexture.active;
            Graphics.Blit(sourceTex, testRT);
            RenderTexture.active = previous;

            resultBuffer = new ComputeBuffer(1, sizeof(float) * 4);
            computeShader.SetTexture(kernelTestMainRead, "_MainRT", testRT);
            computeShader.SetBuffer(kernelTestMainRead, "_TestReadBuffer", resultBuffer);
            computeShader.SetVector("_TestSentinel", new Vector4(0.5f, 0.25f, 0.125f, 1f));
            computeShader.Dispatch(kernelTestMainRead, 1, 1, 1);

            Vector4[] data = new Vector4[1];
            resultBuffer.GetData(data);

            return Approximately(data[0], expected, 0.01f);
        }
        catch (System.Exception exception)
        {
            Debug.LogWarning($"Compute shader read validation failed: {exception.Message}");
            return false;
        }
        finally
        {
            resultBuffer?.Release();

            if (sourceTex != null)
            {
                Object.Destroy(sourceTex);
            }

            if (testRT != null)
            {
                testRT.Release();
                Object.Destroy(testRT);
            }
        }
    }

    public void Dry(RenderTexture rt, float dryAmount)
    {
        // The main texture is rebound on each call, so each mesh passed in is the one dried.
        MainRT.SetMainTexture(computeShader, kernelPassiveDry, rt);
        computeShader.SetFloat("_PassiveDryAmount", dryAmount);
        computeShader.Dispatch(kernelPassiveDry, rt.width / 8, rt.height / 8, 1);
    }
    public void Bucket(RenderTexture rt, Color color)
    {
        // No texture is bound here; the fill lands on the main texture from the last SetCSKernels
        // call.
        computeShader.SetVector("_BucketColor", color);

        computeShader.Dispatch(kernelBucket, rt.width / 8, rt.height / 8, 1);
    }
    /// <summary>
    /// Uploads the touched texel positions of one mesh and dispatches the scrub kernel over them.
    /// The new buffer is added to the caller's list, which releases it after all meshes are done.
    /// The position list is padded in place with (0, 0) entries.
    /// </summary>
    public void Paint(List<ComputeBuffer> buffers, KeyValuePair<AntiqueMesh, List<Vector2Int>> pair)
    {
        List<Vector2Int> midPoses = pair.Value;
        int maxIndirectCount = 512;
        int indirectBufferSize = GetBufferSize(pair.Value.Count, 2048);
        var uvIndicesBuffer = new ComputeBuffer(indirectBufferSize, sizeof(int) * 2);
        buffers.Add(uvIndicesBuffer);

        // Pads the list toward the buffer size. For example, 300 positions give a 512 buffer, and
        // 212 zero entries are added.
        while (midPoses.Count != indirectBufferSize)
        {
            midPoses.Add(new Vector2Int(0, 0));
            if (midPoses.Count >= maxIndirectCount) break;
        }
        uvIndicesBuffer.SetData(midPoses, 0, 0, Mathf.Min(midPoses.Count, indirectBufferSize));

        // Buffers of 2 or 4 entries, which come from 4 or fewer positions, are skipped without a
        // dispatch.
        if (uvIndicesBuffer.count < 8) return;


        computeShader.SetBuffer(kernelRayScrub, "_uvIndices", uvIndicesBuffer);

        computeShader.Dispatch(kernelRayScrub, uvIndicesBuffer.count / 8, 1, 1);
    }

    /// <summary>
    /// Returns the smallest power of two, starting at 2, that is at least target, capped at max.
    /// For example, 300 gives 512, 0 gives 2, and 5000 gives 2048.
    /// </summary>
    internal static int GetBufferSize(int target, int max = 2048)
    {
        int size = 2;
        while (size < target)
        {
            size *= 2;
        }
        return Mathf.Min(size, max);
    }
}
