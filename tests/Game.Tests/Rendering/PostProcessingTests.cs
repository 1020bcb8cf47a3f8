/*
 * Checks that PostProcessingController blends the weight of the volume paired with Flashback when
 * a request arrives through EventManager. The weight goes to 0.8 over 1 s, then back to 0 over 0.5
 * s. At the midpoint of each blend the weight is expected near 0.4, and a short run past the
 * duration must land on the exact target.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Rendering
{
    public class PostProcessingTests
    {
        [Fact]
        public void FlashbackRequestBlendsTheVolumeWeightOverTheDurationAndBack()
        {
            Host.Boot();
            var volume = Host.Add<PostProcessVolume>("Flashback Volume");
            volume.weight = 0f;
            var pair = new PostProcessingPair().With("type", PostProcessingType.Flashback).With("profile", volume);
            Host.Add<PostProcessingController>("Post Processing").With("postProcessingPairs", new List<PostProcessingPair> { pair });
            // One frame lets the controller's Start run before the request is sent.
            Engine.Frame();

            // As DialogueFlashback asks for it on a "Past" line, and back on the fade.
            EventManager<PostProcessingRequest>.TriggerEvent(EventName.OnCallPostProcessingChange,
                new PostProcessingRequest(PostProcessingType.Flashback, 0.8f, 1f));
            Engine.RunSeconds(0.5f);
            // At 0.5 s of a 1 s blend from 0 to 0.8, the weight is about 0.4.
            Assert.InRange(volume.weight, 0.35f, 0.45f);
            Engine.RunSeconds(0.6f);
            // Running 0.1 s past the duration must leave exactly 0.8.
            Assert.Equal(0.8f, volume.weight);

            EventManager<PostProcessingRequest>.TriggerEvent(EventName.OnCallPostProcessingChange,
                new PostProcessingRequest(PostProcessingType.Flashback, 0f, 0.5f));
            Engine.RunSeconds(0.25f);
            // At 0.25 s of a 0.5 s blend from 0.8 to 0, the weight is again about 0.4.
            Assert.InRange(volume.weight, 0.35f, 0.45f);
            Engine.RunSeconds(0.3f);
            Assert.Equal(0f, volume.weight);
            Assert.Empty(Host.Problems);
        }
    }
}
