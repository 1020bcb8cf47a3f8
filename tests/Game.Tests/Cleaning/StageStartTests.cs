/*
 * Checks what Load sets up. OnStartClean is raised with the stage's antique, and a copy of its
 * prefab is spawned. The mask render texture starts from the dirty patches. Tools are kept only if
 * the stage lists them, so the added cloth is switched off.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Cleaning
{
    public class StageStartTests
    {
        [Fact]
        public void StartingAStageSpawnsTheAntiqueSetsUpItsMasksAndKeepsOnlyTheStagesTools()
        {
            var scene = new StageScene(ToolType.Brush);
            scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            scene.AddTool(ToolType.Cloth, 1, (typeof(WipeState), ToolStateName.Using));
            AntiqueData started = null;
            // The listener must be registered before Load, because Load raises the event.
            EventManager<AntiqueData>.StartListening(EventName.OnStartClean, d => started = d);

            scene.Load();

            Assert.Same(scene.Antique, started);
            Assert.NotNull(scene.Spawned);
            Assert.NotSame(scene.Antique.antiquePrefab, scene.Spawned);
            // Dirt (R) and smudge (G) start full where cleaning counts, nothing elsewhere; all dry.
            Assert.Equal(new Color32(255, 255, 0, 0), scene.Mask(30, 30));
            // Pixel (20, 40) lies outside all three patches.
            Assert.Equal(new Color32(0, 0, 0, 0), scene.Mask(20, 40));
            Assert.True(scene.Tool[ToolType.Brush].gameObject.activeSelf);
            Assert.False(scene.Tool[ToolType.Cloth].gameObject.activeSelf);
            Assert.Empty(Host.Problems);
        }
    }
}
