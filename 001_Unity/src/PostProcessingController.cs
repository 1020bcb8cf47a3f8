/*
 * Fades post-process volumes on request: each PostProcessingRequest selects the configured volume
 * by type and lerps its weight from its current value to the requested one over the requested
 * duration. A new request stops any fade in progress, which is left at its partial weight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class PostProcessingController : MonoBehaviour
{
    [SerializeField]
    private List<PostProcessingPair> postProcessingPairs;

    void Start()
    {
        EventManager<PostProcessingRequest>.StartListening(EventName.OnCallPostProcessingChange, ChangePostProcessing);
    }

    private void ChangePostProcessing(PostProcessingRequest req)
    {
        // The first pair with a matching type wins; unknown types are ignored.
        var pair = postProcessingPairs.Find(x => x.Type == req.processingType);

        if (pair == null)
            return;
        
        StopAllCoroutines();
        StartCoroutine(ChangeCoroutine(pair.Profile, req.weight, req.duration));
    }

    IEnumerator ChangeCoroutine(PostProcessVolume volume, float weight, float duration)
    {
        float timer = 0f;
        float firstWeight = volume.weight;
        
        while (timer <= 1f)
        {
            // timer reaches 1 after duration seconds; with a duration of 0 it becomes infinite on
            // the first frame and the weight jumps to the target.
            timer += Time.deltaTime * (1f / duration);
            volume.weight = Mathf.Lerp(firstWeight, weight, timer);
            yield return null;
        }

        volume.weight = weight;
    }
    
    private void OnDestroy()
    {
        EventManager<PostProcessingRequest>.StopListening(EventName.OnCallPostProcessingChange, ChangePostProcessing);
    }
}
