/*
 * Inspector-set link from a post-processing type to the volume whose weight
 * PostProcessingController fades for that type.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

[Serializable]
public class PostProcessingPair
{
    [SerializeField]
    private PostProcessingType type;
    [SerializeField]
    private PostProcessVolume profile;
    
    public PostProcessingType Type => type;
    public PostProcessVolume Profile => profile;
}
