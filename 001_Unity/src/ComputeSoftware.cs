/*
 * Runs pixel operations on the CPU with Burst jobs against a render texture whose channels the
 * code treats as dirt in red, smudge in green, blue passed through, and alpha raised by wetness
 * and lowered by drying. Each render-texture method makes the target active, copies it into a
 * readable Texture2D with ReadPixels, and runs one job synchronously on the raw pixel array. Each
 * then either blits the result back or, for completion, returns a single summed score. Modifier,
 * initial and clear textures are read as three bytes per pixel, so they need that layout and at
 * least the target's pixel count.
 */
using System.Diagnostics;
using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

public class ComputeSoftware
{

#region SCRUB

    /// <summary>
    /// Processes only the listed pixel indices. Inputs come from the untouched copy in read and
    /// results go to write, so pixels written earlier in the loop never change the inputs of later
    /// ones.
    /// </summary>
    [BurstCompile]
    struct ScrubJob : IJob
    {
        [ReadOnly] public NativeArray<Color24> modifier;
        [ReadOnly] public NativeArray<int> uvIndices;
        [ReadOnly] public NativeArray<Color32> read;
        [WriteOnly] public NativeArray<Color32> write;
        public int texSize;
        public float creviceStrength;
        public float flatStrength;
        public float dirtStrength;
        public float smudgeStrength;
        public float brushWetAmount;

        public void Execute()
        {
            for (int i = 0; i < uvIndices.Length; i++)
            {
                int uvIdx = uvIndices[i];

                // Blue is a byte here, so any nonzero blue also scrubs the four edge-adjacent
                // neighbours, which keep their old alpha.
                if (read[uvIdx].b > 0.1f) // pixels fresh out of water keep fluently spreading
                {
                    int pi = uvIdx + 1;
                    if (validIdx(pi))
                        write[pi] = scrubPixel(pi);
                    pi = uvIdx - 1;
                    if (validIdx(pi))
                        write[pi] = scrubPixel(pi);
                    pi = uvIdx + texSize;
                    if (validIdx(pi))
                        write[pi] = scrubPixel(pi);
                    pi = uvIdx - texSize;
                    if (validIdx(pi))
                        write[pi] = scrubPixel(pi);
                }

                // Wetness accumulates: alpha becomes the old alpha plus brushWetAmount, clamped;
                // e.g. 0.5 + 0.3 gives 0.8, stored as 204.
                var alpha = norm(read[uvIdx].a) + brushWetAmount;

                var px = scrubPixel(uvIdx);
                px.a = tobyte(Mathf.Clamp01(alpha));
                write[uvIdx] = px;
            }
        }

        bool validIdx(int uv)
        {
            // Checks only that the index lies inside a texSize by texSize array. It assumes a
            // square texture and does not check row boundaries.
            return uv >= 0 && uv < texSize * texSize;
        }

        Color32 scrubPixel(int uv)
        {
            // The modifier's red, raised to the power 2.2, picks between crevice strength at 0 and
            // flat strength at 1; e.g. red 128 gives about 0.502^2.2 ≈ 0.22.
            float cval = norm(modifier[uv].r);
            cval = Mathf.Clamp01(Mathf.Pow(cval, 2.2f));

            float erase = lerpf(creviceStrength, flatStrength, cval);
            erase = saturate(erase);

            Color32 px = read[uv];

            float dirt = px.r / 255f;
            float smudge = px.g / 255f;

            float2 uvi = GetUV(uv, texSize);
            float randomValue = rand(uvi);
            // The jitter is tiny: rand stays within about -1 to 1, so the shift to erase is at
            // most roughly 0.000185.
            erase += (randomValue - 0.85f) * 0.0001f;
            erase = saturate(erase);

            // Dirt drops by erase scaled by dirtStrength; e.g. dirt 0.6, erase 0.4 and
            // dirtStrength 0.5 give 0.4.
            float diff = dirt - (erase * dirtStrength);

            float s = dirt - erase;
            // Smudge wears only once erase exceeds the remaining dirt. With dirt 0.3 and erase
            // 0.5, the excess 0.2 times smudgeStrength is taken from green; when erase is at or
            // below dirt, green is untouched.
            float smudgestrength = (s < 0 ? Mathf.Abs(s) : 0) * smudgeStrength;

            float ss = smudge - smudgestrength;

            dirt = saturate(diff);
            smudge = saturate(ss);

            // Blue and alpha are copied unchanged; Execute then overwrites alpha for the listed
            // pixel itself.
            return new Color32(tobyte(dirt), tobyte(smudge), px.b, px.a);
        }

        public static float2 GetUV(int index, int width)
        {
            // Splits a row-major index into (column, row); e.g. index 1030 with width 512 gives
            // (6, 2).
            int y = index / width;
            float x = index % width;
            return new float2(x, y);
        }
        public static float rand(float2 uv)
        {
            float r = Mathf.Sin(uv.x * (12.9898f) + uv.y * (78.233f));

            // Keeps the fractional part of the scaled sine by subtracting its truncated integer.
            // Truncation toward zero makes the result negative when the sine is negative, so it
            // ranges over about -1 to 1.
            return r * (43758.5453f) - (int)(r * (43758.5453f));
        }

        static byte tobyte(float v)
        {
            // Rounds to nearest by adding 0.5 before the truncating cast; e.g. 0.5 gives 128.
            return (byte)(saturate(v) * 255 + 0.5f);
        }
        static float saturate(float v)
        {
            return Mathf.Clamp01(v);
        }

        float lerpf(float a, float b, float t)
        {
            return Mathf.Lerp(a, b, t);
        }

        static float norm(byte b)
        {
            return b / 255.0f;
        }
    }

    /// <summary>
    /// uvIndices are flat indices into the target's pixel array, and the modifier texture is
    /// indexed with the same numbers.
    /// </summary>
    public static void SoftwareScrub(RenderTexture targetRT, Texture2D modifierTex, int[] uvIndices, BrushData brushData)
    {
        if (!targetRT) return;

        var swT = Stopwatch.StartNew();

        int texWidth = targetRT.width;
        int texHeight = targetRT.height;

        // Both copies hold the same pixels: tTex2d is the read-only source and sTex2d receives
        // writes, so unlisted pixels keep their current values when sTex2d is blitted back.
        Texture2D tTex2d = new Texture2D(texWidth, texHeight, TextureFormat.RGBA32, false);
        Texture2D sTex2d = new Texture2D(texWidth, texHeight, TextureFormat.RGBA32, false);

        // The active render texture is saved because ReadPixels reads from whichever texture is
        // active; it is restored after the blit.
        var OGActiveRT = RenderTexture.active; // backup rendertexture
        RenderTexture.active = targetRT;
        tTex2d.ReadPixels(new Rect(0, 0, texWidth, texHeight), 0, 0);
        tTex2d.Apply();
        sTex2d.ReadPixels(new Rect(0, 0, texWidth, texHeight), 0, 0);
        sTex2d.Apply();
        RenderTexture.active = null;

        // UP the Mem!
        NativeArray<Color32> readPx = tTex2d.GetPixelData<Color32>(0);
        NativeArray<Color32> writePx = sTex2d.GetPixelData<Color32>(0);
        NativeArray<Color24> modifierPx = modifierTex.GetPixelData<Color24>(0);

        NativeArray<int> npIndices = new NativeArray<int>(uvIndices, Allocator.TempJob);

        // Create and initialize the job
        ScrubJob job = new ScrubJob()
        {
            modifier = modifierPx,
            uvIndices = npIndices,
            write = writePx,
            read = readPx,
            texSize = texWidth,
            creviceStrength = brushData.brushCreviceStrength,
            flatStrength = brushData.brushFlatStrength,
            dirtStrength = brushData.brushDirtLayerStrength,
            smudgeStrength = brushData.brushSmudgeLayerStrength,
            brushWetAmount = brushData.brushWetness
        };

        // Schedule the job
        JobHandle jobHandle = default(JobHandle);

        jobHandle = job.Schedule(jobHandle);

        // Completing at once keeps the scrub synchronous, so the pixel data can be written back
        // and the arrays disposed within the same call.
        jobHandle.Complete();

        // blitblit blit bbilit
        sTex2d.SetPixelData(writePx, 0);
        sTex2d.Apply();
        Graphics.Blit(sTex2d, targetRT);

        RenderTexture.active = OGActiveRT;

        // Freedom my bara
        npIndices.Dispose();
        writePx.Dispose();
        modifierPx.Dispose();
        Object.Destroy(sTex2d);
        Object.Destroy(tTex2d);
    }

    /// <summary>
    /// Because of the Conditional attribute, calls compile away unless SOFTWARE_TIMING is defined.
    /// </summary>
    [Conditional("SOFTWARE_TIMING")]
    static void SoftwareTiming(string s)
    {
        UnityEngine.Debug.Log(s);
    }

#endregion

#region BUCKET

    /// <summary>
    /// Clears both depth and color of the target to the given color with the target active, then
    /// restores the previous active texture; no pixel copy or job is involved.
    /// </summary>
    public static void SoftwareBucket(RenderTexture targetRT, Color color)
    {
        var OGActiveRT = RenderTexture.active;
        RenderTexture.active = targetRT;

        GL.Clear(true, true, color);

        RenderTexture.active = OGActiveRT;
    }

#endregion

#region RESET

    /// <summary>
    /// Loops over clear.Length, so the initial and target arrays must hold at least that many
    /// pixels.
    /// </summary>
    [BurstCompile]
    struct ResetJob : IJob
    {
        [ReadOnly] public NativeArray<Color24> initial;
        [ReadOnly] public NativeArray<Color24> clear;
        public NativeArray<Color32> target;
        public int initIndex;

        public void Execute()
        {
            for (int i = 0; i < clear.Length; i++)
            {
                Color32 current = target[i];
                current.a = 1;

                //Cavity
                float value = norm(initial[i].r);
                value = Mathf.Clamp01(Mathf.Pow(value, 2.2f));

                // initIndex 0 rebuilds red and 1 rebuilds green from the initial texture's red
                // raised to 2.2; any other value leaves both as read.
                if (initIndex == 0)
                    current.r = tobyte(value);
                else if (initIndex == 1)
                    current.g = tobyte(value);

                // Pixels whose clear-texture red is at most 0.2 of full have both red and green
                // forced to 0, whatever initIndex is.
                if (norm(clear[i].r) <= 0.2f)
                {
                    current.r = 0;
                    current.g = 0;
                }

                // Blue is taken from the initial texture and alpha is reset to 0 for every pixel
                // in range.
                current.b = initial[i].b;
                current.a = 0;

                target[i] = current;
            }
        }

        static float norm(byte b)
        {
            return b / 255.0f;
        }
        static byte tobyte(float v)
        {
            // Truncates instead of rounding, unlike ScrubJob's tobyte; e.g. 0.5 gives 127.
            return (byte)(Mathf.Clamp01(v) * 255);
        }
    }
    /// <param name="initIndex">0이면 Cavity, 1이면 Smudge</param>
    public static void SoftwareReset(RenderTexture targetRT, Texture2D initialTexture, Texture2D clearTexture, int initIndex)
    {
        var swt = Stopwatch.StartNew();

        int texWidth = targetRT.width;
        int texHeight = targetRT.height;

        Texture2D tTex2d = new Texture2D(texWidth, texHeight, TextureFormat.RGBA32, false);

        var OGActiveRT = RenderTexture.active; // backup rendertexture
        RenderTexture.active = targetRT;
        // Read existing data
        tTex2d.ReadPixels(new Rect(0, 0, texWidth, texHeight), 0, 0);
        tTex2d.Apply();
        RenderTexture.active = OGActiveRT;

        // UP the Mem!
        NativeArray<Color24> initPx = initialTexture.GetPixelData<Color24>(0);
        NativeArray<Color24> clearPx = clearTexture.GetPixelData<Color24>(0);
        NativeArray<Color32> targetpx = tTex2d.GetPixelData<Color32>(0);

        // Create and initialize the job
        ResetJob job = new ResetJob()
        {
            initial = initPx,
            clear = clearPx,
            target = targetpx,
            initIndex = initIndex
        };

        // Schedule the job
        JobHandle jobHandle = default(JobHandle);

        jobHandle = job.Schedule(jobHandle);

        jobHandle.Complete();

        // blitblit blit bbilit
        tTex2d.SetPixelData(targetpx, 0);
        tTex2d.Apply();
        Graphics.Blit(Texture2D.whiteTexture, targetRT);
        Graphics.Blit(tTex2d, targetRT);

        // Freedom my bara
        Object.Destroy(tTex2d);
        initPx.Dispose();
        clearPx.Dispose();
        targetpx.Dispose();
    }

#endregion

#region COMPLETION

    [BurstCompile]
    struct CompletionJob : IJob
    {
        [ReadOnly] public NativeArray<Color24> clear;
        [ReadOnly] public NativeArray<Color32> target;
        [WriteOnly] public NativeArray<float> output;

        public float threshold;

        public void Execute()
        {
            float value = 0;
            for (int i = 0; i < clear.Length; i++)
            {
                float v = norm(clear[i].r) * norm(target[i].r);
                float s = norm(clear[i].g) * norm(target[i].g);
                if (v < threshold)
                    v = 0;
                if (s < threshold)
                    s = 0;

                value += v + s;
            }

            // The total is a raw sum of up to 2 per pixel, so it grows with texture size.
            output[0] = value;
        }

        static float norm(byte b)
        {
            return b / 255.0f;
        }
    }

    /// <summary>
    /// Three-byte pixel layout used to reinterpret texture data through GetPixelData; the field
    /// order gives red, green and blue bytes.
    /// </summary>
    struct Color24
    {
        public byte r;
        public byte g;
        public byte b;
    }

    /// <summary>
    /// Returns CompletionJob's raw sum and writes nothing back to the target.
    /// </summary>
    public static float SoftwareCompletion(RenderTexture targetRT, Texture2D clearTexture, float completionThreshold)
    {
        var swT = Stopwatch.StartNew();

        int texWidth = targetRT.width;
        int texHeight = targetRT.height;

        Texture2D tTex2d = new Texture2D(texWidth, texHeight, TextureFormat.RGBA32, false);

        var OGActiveRT = RenderTexture.active; // backup rendertexture
        RenderTexture.active = targetRT;
        // Read existing data
        tTex2d.ReadPixels(new Rect(0, 0, texWidth, texHeight), 0, 0);
        tTex2d.Apply();
        RenderTexture.active = OGActiveRT;

        // UP the Mem!
        NativeArray<Color24> clearPx = clearTexture.GetPixelData<Color24>(0);
        NativeArray<Color32> targetPx = tTex2d.GetPixelData<Color32>(0);

        // A one-element array is how the job hands its single result back to this method.
        NativeArray<float> output = new NativeArray<float>(1, Allocator.TempJob);

        // Create and initialize the job
        CompletionJob job = new CompletionJob()
        {
            clear = clearPx,
            target = targetPx,
            output = output,
            threshold = completionThreshold
        };

        // Schedule the job
        JobHandle jobHandle = default(JobHandle);

        jobHandle = job.Schedule(jobHandle);

        jobHandle.Complete();

        float value = output[0];

        Object.Destroy(tTex2d);
        output.Dispose();
        clearPx.Dispose();
        targetPx.Dispose();

        return value;
    }
#endregion

#region DRY

    [BurstCompile]
    struct DryJob : IJob
    {
        public NativeArray<Color32> target;
        public float dryAmount;

        public void Execute()
        {
            for (int i = 0; i < target.Length; i++)
            {
                Color32 current = target[i];

                float alpha = current.a / 255f;
                alpha = Mathf.Clamp01(alpha - dryAmount);
                current.a = (byte)(alpha * 255);

                target[i] = current;
            }
        }
    }

    /// <summary>
    /// Unlike Scrub, this covers the whole texture and writes every pixel back.
    /// </summary>
    public static void SoftwareDry(RenderTexture targetRT, float dryAmount)
    {
        var swt = Stopwatch.StartNew();

        int texWidth = targetRT.width;
        int texHeight = targetRT.height;

        Texture2D tTex2d = new Texture2D(texWidth, texHeight, TextureFormat.RGBA32, false);

        var OGActiveRT = RenderTexture.active; // backup rendertexture
        RenderTexture.active = targetRT;
        // Read existing data
        tTex2d.ReadPixels(new Rect(0, 0, texWidth, texHeight), 0, 0);
        tTex2d.Apply();
        RenderTexture.active = OGActiveRT;

        // UP the Mem!
        NativeArray<Color32> targetPx = tTex2d.GetPixelData<Color32>(0);

        // Create and initialize the job
        DryJob job = new DryJob()
        {
            target = targetPx,
            dryAmount = dryAmount,
        };

        // Schedule the job
        JobHandle jobHandle = default(JobHandle);

        jobHandle = job.Schedule(jobHandle);

        jobHandle.Complete();

        tTex2d.SetPixelData(targetPx, 0);
        tTex2d.Apply();
        Graphics.Blit(tTex2d, targetRT);

        Object.Destroy(tTex2d);
        targetPx.Dispose();
    }

#endregion
}
