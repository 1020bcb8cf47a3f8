/*
 * Measures remaining dirt on antique meshes by summing a per-mesh completion buffer. It uses a
 * software fallback, a blocking GPU dispatch and read, or a dispatch followed by AsyncGPUReadback.
 * OnStartCalculate is invoked with the mesh before each dispatch. The async path keeps one slot
 * per mesh and returns the last finished score while a read is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class CompletionController
{
    public Action<AntiqueMesh> OnStartCalculate { get; set; }

    private ComputeShaderJob computeShaderJob;

    private Dictionary<AntiqueMesh, CompletionSlot> slots = new Dictionary<AntiqueMesh, CompletionSlot>();

    private int kernelCompletionCheck;

    private float completionThreshold;

    /// <summary>
    /// When job is null the kernel index stays 0.
    /// </summary>
    public CompletionController(ComputeShaderJob job, Action<AntiqueMesh> onStart, float threshold)
    {
        computeShaderJob = job;

        if (job != null)
        {
            kernelCompletionCheck = job.KernelCompletionCheck;
        }

        OnStartCalculate += onStart;
        completionThreshold = threshold;
    }

    public float GetCompletion(AntiqueMesh antiqueMesh)
    {
        if(ComputeShaderController.SOFTWARE)
        {
            return ComputeSoftware.SoftwareCompletion(antiqueMesh.TargetRT, antiqueMesh[CleaningTextureType.ClearTex], completionThreshold);
        }

        OnStartCalculate?.Invoke(antiqueMesh);

        ComputeBuffer completionBuffer = antiqueMesh.CompletionBuffer;

        // Eight entries per thread group; 1024 floats gives 128 groups, and any remainder is
        // dropped by integer division.
        int groupCount = completionBuffer.count / 8;
        computeShaderJob.ComputeShader.Dispatch(kernelCompletionCheck, groupCount, 1, 1);

        float[] data = new float[completionBuffer.count];

        // GetData blocks until the GPU has finished writing the buffer.
        completionBuffer.GetData(data);

        return GetTotalScore(data);
    }

    public float GetAsyncCompletion(AntiqueMesh antiqueMesh)
    {
        
        if (ComputeShaderController.SOFTWARE)
        {
            return ComputeSoftware.SoftwareCompletion(antiqueMesh.TargetRT, antiqueMesh[CleaningTextureType.ClearTex], completionThreshold);
        }

        if (!slots.ContainsKey(antiqueMesh))
        {
            // A new slot starts at the mesh's maximum, so the mesh reads as fully dirty until the
            // first readback lands.
            slots.Add(antiqueMesh, new CompletionSlot(antiqueMesh.MaxCompletion));
        }

        // Only one read per mesh is in flight; callers get the previous result, one readback
        // behind.
        if (!slots[antiqueMesh].calculating)
        {
            AsyncReadCompletion(antiqueMesh);
        }
        return slots[antiqueMesh].totalScore;
    }

    public void AsyncReadCompletion(AntiqueMesh antiqueMesh)
    {
        slots[antiqueMesh].calculating = true;
        OnStartCalculate?.Invoke(antiqueMesh);

        ComputeBuffer completionBuffer = antiqueMesh.CompletionBuffer;


        int groupCount = completionBuffer.count / 8;
        computeShaderJob.ComputeShader.Dispatch(kernelCompletionCheck, groupCount, 1, 1);

        // Runs on the mesh's MonoBehaviour and polls once per frame until the request is done,
        // then stores the sum and frees the slot.
        IEnumerator ApplyBuffer()
        {
            var req = UnityEngine.Rendering.AsyncGPUReadback.Request(completionBuffer);
            while (!req.done) yield return null;

            float[] data = req.GetData<float>().ToArray();

            float totalScore = GetTotalScore(data);

            slots[antiqueMesh].calculating = false;
            slots[antiqueMesh].totalScore = totalScore;

            yield break;
        }

        antiqueMesh.StartCoroutine(ApplyBuffer());
    }

    private float GetTotalScore(float[] datas)
    {
        float score = 0f;

        for (int i = 0; i < datas.Length; i++)
        {
            score += datas[i];
        }

        return score;
    }

    private class CompletionSlot
    {
        public bool calculating;
        /// <summary>
        /// The constructor always overwrites this default with the mesh maximum.
        /// </summary>
        public float totalScore = 9999f;

        public CompletionSlot(float maxScore)
        {
            totalScore = maxScore;
        }
    }
}
