/*
 * Checks the scraper tool with simulated mouse input: only an upward screen stroke knocks a
 * barnacle off, and a downward one leaves it alone. The test builds a stage with a scraper whose
 * blade carries a BarnacleDetector and an antique prefab holding a barnacle with one kinematic
 * piece. It then loads the scene and drives two strokes, each injecting a blade collision midway.
 * After each stroke it checks the barnacle's state.
 */
using System.Collections.Generic;
using Game.Tests.Cleaning;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Tools
{
    public class ScraperTests
    {
        [Fact]
        public void OnlyAForwardStrokeAgainstABarnacleKnocksItOff()
        {
            var scene = new StageScene(ToolType.Scrapper);
            ToolBase scraper = scene.AddTool(ToolType.Scrapper, 0, (typeof(ScrappingState), ToolStateName.Using));
            GameObject blade = StageScene.Child(scraper.transform.Find("Visual").gameObject, "Blade");
            // The blade's detector goes into ScrappingState's "scrapperCollider" field, so the
            // collision messages sent to the blade reach the scraping state.
            scraper.GetComponentInChildren<ScrappingState>(true).With("scrapperCollider", blade.AddComponent<BarnacleDetector>());
            GameObject barnacleObject = StageScene.Child(scene.Antique.antiquePrefab.gameObject, "Barnacle");
            barnacleObject.transform.localPosition = new Vector3(0f, 0f, -0.1f);
            barnacleObject.tag = "Barnacle";
            barnacleObject.AddComponent<BoxCollider>().size = Vector3.one * 0.2f;
            GameObject piece = StageScene.Child(barnacleObject, "Piece");
            piece.AddComponent<Rigidbody>().isKinematic = true;
            barnacleObject.AddComponent<Barnacle>().With("force", 100f).With("barnaclePieces",
                new List<BarnaclePiece> { piece.AddComponent<BarnaclePiece>().With("lifetime", 1f).With("alphaCurve", AnimationCurve.Constant(0f, 1f, 1f)) });
            scene.Load();
            var barnacle = scene.Spawned.GetComponentInChildren<Barnacle>();
            Collider shell = barnacle.GetComponent<Collider>();
            // The barnacle was built on the prefab, so the piece is found again under the spawned
            // barnacle that the assertions inspect.
            piece = barnacle.transform.Find("Piece").gameObject;
            Vector2 at = scene.ScreenOf(barnacle.transform.position);

            // A stroke with Clean held, 10 pixels a frame; the blade meets the barnacle half way.
            void Stroke(Vector2 from, float dy)
            {
                Mouse.current.MoveTo(from);
                Engine.Frames(3);
                Mouse.current.Press(MouseButton.Left);
                Engine.Frames(3);
                for (int i = 0; i < 20; i++)
                {
                    Mouse.current.MoveBy(new Vector2(0f, dy));
                    Engine.Frame();
                    // After 11 moves of 10 pixels, the cursor has travelled 110 pixels, 10 past
                    // the barnacle's screen point.
                    if (i == 10)
                    {
                        // The contact sits at the shell's position with normal Vector3.back, and
                        // the three messages give one complete enter, stay and exit sequence.
                        var contact = new Collision(shell, new[] { new ContactPoint(shell.transform.position, Vector3.back, null, shell) }, Vector3.zero);
                        blade.SendMessage("OnCollisionEnter", contact);
                        blade.SendMessage("OnCollisionStay", contact);
                        blade.SendMessage("OnCollisionExit", contact);
                    }
                }
                Mouse.current.Release(MouseButton.Left);
                Engine.Frames(3);
            }

            // The scraper is picked at the stroke's start point. The first stroke then moves 20 ×
            // -10 = -200 pixels, from 100 above the barnacle to 100 below.
            scene.Pick(ToolType.Scrapper, at + new Vector2(0f, 100f));
            Stroke(at + new Vector2(0f, 100f), -10f);
            Assert.False(barnacle.Disabled);
            Assert.Same(barnacle.transform, piece.transform.parent);

            // Pushed up the screen, it falls away from the camera and the antique counts it.
            Stroke(at - new Vector2(0f, 100f), 10f);
            Assert.True(barnacle.Disabled);
            Assert.Null(piece.transform.parent);
            Assert.True(piece.GetComponent<Rigidbody>().velocity.z > 0f);
            Assert.Equal(0, scene.Spawned.CurBarnacle);
            // Both strokes must leave Host.Problems empty.
            Assert.Empty(Host.Problems);
        }
    }
}
