/*
 * Tests the Tab hint on either side of the antique's unlock percentage of 50. Before any cleaning,
 * Tab plays the lock notice and the global highlight strength stays 0. After the brush clears two
 * of the three dirty patches, holding Tab fades the highlight to 1, both globally and on the
 * cloth's material. Releasing Tab fades it back to 0.
 */
using System.Collections.Generic;
using Localization;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Cleaning
{
    public class HintTests
    {
        [Fact]
        public void HintShowsTheLockNoticeBeforeTheUnlockPercentageAndAfterItTheHighlightFollowsTheKey()
        {
            // The cloth is added but never picked. It is there only to show that tools that are
            // not held still take the highlight.
            var scene = new StageScene(ToolType.Brush, ToolType.Cloth);
            scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            ToolBase cloth = scene.AddTool(ToolType.Cloth, 1, (typeof(WipeState), ToolStateName.Using));
            scene.Antique.unlockPercentage = 50f;
            scene.AddPerfectionCheck(autoSuccess: false);
            scene.Add<LocalizationManager>("Localization");
            var notice = scene.Add<Animator>("LockNotice");
            scene.Add<LockedTabPopup>("LockedTabPopup").With("failAnimator", notice).With("failClip", StandInAnimation.CreateClip("Lock", 0.5f))
                .With("text", scene.Add<TextMeshProUGUI>("LockText"));
            // With linear curves and a 0.2 s fade, the 30 frames waited after each key change are
            // expected to complete the fade.
            scene.Add<DirtinessHighlighter>("Highlighter").With("fadeInCurve", AnimationCurve.Linear(0f, 0f, 1f, 1f))
                .With("fadeOutCurve", AnimationCurve.Linear(0f, 1f, 1f, 0f)).With("fadeDuration", 0.2f).With("minBlinkTime", 0.1f).With("holdTime", 5f);
            scene.Load();

            // Nothing has been cleaned yet, so the stage is below its 50 % unlock.
            Keyboard.current.Press(Key.Tab);
            Engine.Frames(30);
            Assert.True(notice.gameObject.activeSelf && notice.GetBool("LockNotification"));
            Assert.Equal(0f, Shader.GetGlobalFloat("_HighlightStrength"));
            Keyboard.current.Release(Key.Tab);

            // Two of the three dirty patches cleaned: 66.67 %.
            scene.Pick(ToolType.Brush, scene.ScreenOf(32, 32));
            scene.Scrub(scene.ScreenOf(32, 32), 4);
            // The brush is still held, so this second press scrubs the Low patch. The High patch
            // is left dirty, giving 2 / 3 cleaned, which is above 50.
            scene.Scrub(scene.ScreenOf(11, 11), 4);
            Keyboard.current.Press(Key.Tab);
            Engine.Frames(30);
            // The comparison is to two decimal places, allowing for curve sampling.
            Assert.Equal(1f, Shader.GetGlobalFloat("_HighlightStrength"), 2);
            Material clothLook = cloth.ToolVisual.GetComponentInChildren<Renderer>().material;
            Assert.Equal(1f, clothLook.GetFloat("_HighlightStrength"), 2);
            Keyboard.current.Release(Key.Tab);
            Engine.Frames(30);
            // Release fades the highlight out over the same fade duration.
            Assert.Equal(0f, Shader.GetGlobalFloat("_HighlightStrength"), 2);
            Assert.Empty(Host.Problems);
        }
    }
}
