/*
 * Payload of the post-processing change event: which type's volume to fade, the target weight, and
 * the fade time in seconds.
 */
using System;
using UnityEngine;

[Serializable]
public struct PostProcessingRequest
{
    public PostProcessingType processingType;
    public float weight;
    public float duration;

    public PostProcessingRequest(PostProcessingType processingType, float weight, float duration)
    {
        this.processingType = processingType;
        this.weight = weight;
        this.duration = duration;
    }
}
