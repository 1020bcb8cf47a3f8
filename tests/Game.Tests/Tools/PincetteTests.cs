/*
 * Sets up the pincette with five states, a one-piece barnacle low on the antique counted by a
 * BarnacleCondition, and a three-point vine to its right. The test then plucks and throws the
 * barnacle and pulls the vine off, checking the FSM state index at each step. Stuck puts each
 * target on layer 8 with a box collider, so the pincette's rays and layer masks find it. The
 * barnacle run goes from PincetteHold to Using and back to SurfaceMove. The vine run enters
 * PincetteVine and returns to SurfaceMove once the detach animation has played.
 */
using System.Collections.Generic;
using Game.Tests.Cleaning;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Tools
{
    public class PincetteTests
    {
        private const int BarnacleLayer = 8;

        [Fact]
        public void PincettePlucksAndThrowsABarnacleAndPullsAVineOff()
        {
            var scene = new StageScene(ToolType.Pincette);
            // The one-layer mask shared by the rotation, surface and hold states.
            var mask = (LayerMask)(1 << BarnacleLayer);
            ToolBase pincette = scene.AddTool(ToolType.Pincette, 0,
                (typeof(SurfaceState_Pincette), ToolStateName.SurfaceMove), (typeof(PincetteUseState), ToolStateName.Using),
                (typeof(PincetteHoldState), ToolStateName.PincetteHold), (typeof(PincetteDistCheckState), ToolStateName.PincetteDistCheck),
                (typeof(PincetteUseState_Vine), ToolStateName.PincetteVine));
            GameObject visual = pincette.transform.Find("Visual").gameObject;
            // Both ray transforms are the visual itself. The left and right pivots are children of
            // it.
            pincette.gameObject.AddComponent<PincetteRotation>().With("barnacleLayer", mask)
                .With("leftPivot", StageScene.Child(visual, "Left").transform).With("rightPivot", StageScene.Child(visual, "Right").transform)
                .With("leftRayTransform", visual.transform).With("rightRayTransform", visual.transform);
            pincette.GetComponentInChildren<SurfaceState_Pincette>(true).With("barnacleLayer", mask);
            pincette.GetComponentInChildren<PincetteUseState>(true).With("lerpValue", 30f);
            var canvas = scene.Add<Canvas>("Canvas");
            var ring = new GameObject("Ring", typeof(RectTransform));
            ring.transform.SetParent(canvas.transform);
            // The grip takes 0.3 s of holding and a 0.1 s move onto the barnacle. Its progress
            // shows in the Fill image of the ring on the canvas.
            pincette.GetComponentInChildren<PincetteHoldState>(true).With("holdTime", 0.3f).With("goToBarnacleDuration", 0.1f)
                .With("barnacleLayer", mask).With("progressCanvas", canvas).With("fillImage", StageScene.Child(ring, "Fill").AddComponent<Image>());
            var arrow = new GameObject("Arrow", typeof(RectTransform)).AddComponent<Animator>();
            arrow.transform.SetParent(canvas.transform);
            // The distance check works between 100 and 200 pixels and uses an arrow animator on
            // the same canvas.
            pincette.GetComponentInChildren<PincetteDistCheckState>(true).With("minMaxDistance", new Vector2(100f, 200f))
                .With("arrowIndicator", arrow).With("lerpValue", 30f);
            pincette.GetComponentInChildren<PincetteUseState_Vine>(true).With("speed", 1f);

            // On the antique: a one-piece barnacle low on it, counted by a part's condition, and a three-point vine to its right.
            GameObject prefab = scene.Antique.antiquePrefab.gameObject;
            // The barnacle sits 1.2 below the antique's centre, untagged, on the barnacle layer.
            GameObject barnacleObject = Stuck(prefab, "Barnacle", new Vector3(0f, -1.2f, -0.2f), "Untagged");
            GameObject piece = StageScene.Child(barnacleObject, "Piece");
            piece.AddComponent<Rigidbody>().isKinematic = true;
            var barnacle = barnacleObject.AddComponent<Barnacle>().With("force", 100f).With("upBone", StageScene.Child(barnacleObject, "Up").transform)
                .With("downBone", StageScene.Child(barnacleObject, "Down").transform)
                .With("barnaclePieces", new List<BarnaclePiece> { piece.AddComponent<BarnaclePiece>().With("lifetime", 0.5f).With("alphaCurve", AnimationCurve.Linear(0f, 1f, 1f, 0f)) });
            // The condition counts this one barnacle.
            prefab.AddComponent<BarnacleCondition>().Barnacles = new List<Barnacle> { barnacle };
            GameObject vineObject = StageScene.Child(prefab, "Vine");
            var points = new List<VinePoint>();
            for (int i = 0; i < 3; i++)
            {
                // Points at x 1, 1.4 and 1.8, each tagged Vine. Point2 is the far end.
                points.Add(Stuck(vineObject, "Point" + i, new Vector3(1f + 0.4f * i, 0f, -0.2f), "Vine").AddComponent<VinePoint>());
            }
            var vineAnimator = vineObject.AddComponent<Animator>();
            // The Progress and Detach clips are one second each.
            vineAnimator.runtimeAnimatorController = StandInAnimation.CreateController("Vine",
                StandInAnimation.CreateClip("Progress", 1f), StandInAnimation.CreateClip("Detach", 1f));
            vineObject.AddComponent<Vine>().With("vinePoints", points).With("animator", vineAnimator);
            scene.Load();
            AntiqueBase antique = scene.Spawned;
            // After Load, the barnacle and its piece are fetched from the spawned antique.
            barnacle = antique.GetComponentInChildren<Barnacle>();
            piece = barnacle.transform.Find("Piece").gameObject;

            // Pressing on the barnacle grips it: the pincette goes down onto it.
            scene.Pick(ToolType.Pincette, scene.ScreenOf(barnacle.transform.position));
            Mouse.current.Press(MouseButton.Left);
            // 0.25 s is past the 0.1 s approach but short of the 0.3 s hold time. The state is
            // PincetteHold, with the visual on the barnacle.
            Engine.RunSeconds(0.25f);
            Assert.Equal((int)ToolStateName.PincetteHold, pincette.FSM.CurStateIndex);
            Assert.True(Vector3.Distance(barnacle.transform.position, pincette.ToolVisualTrn.position) < 0.01f);

            // Pulled up 300 pixels it comes off and follows the pincette; released, it is thrown and counted.
            for (int i = 0; i < 30; i++)
            {
                // Thirty moves of 10 pixels lift the mouse 300 pixels, past the 100 to 200 pixel
                // range given to the distance check.
                Mouse.current.MoveBy(new Vector2(0f, 10f));
                Engine.Frame();
            }
            Assert.Equal((int)ToolStateName.Using, pincette.FSM.CurStateIndex);
            Assert.Same(pincette.ToolVisualTrn, barnacle.transform.parent);
            // While the pincette holds it, the barnacle is counted as current.
            Assert.Equal(1, antique.CurBarnacle);
            Mouse.current.Release(MouseButton.Left);
            Engine.Frame();
            // Within one frame of release, the barnacle is disabled and its piece is unparented
            // and thrown. With force 100 the speed falls between 50 and 150. The count drops to 0
            // and the condition can trigger.
            Assert.True(barnacle.Disabled);
            Assert.Null(piece.transform.parent);
            Assert.InRange(piece.GetComponent<Rigidbody>().velocity.magnitude, 50f, 150f);
            Assert.Equal(0, antique.CurBarnacle);
            Assert.True(antique.GetComponent<BarnacleCondition>().CanTrigger());
            Engine.RunSeconds(1f);
            // The piece's 0.5 s lifetime has run, so it is destroyed, and the pincette is back on
            // the surface.
            Assert.True(piece == null);
            Assert.Equal((int)ToolStateName.SurfaceMove, pincette.FSM.CurStateIndex);

            // Gripping the vine's end and dragging plays its pull; a full pull detaches it, and it goes.
            Animator vine = antique.GetComponentInChildren<Vine>().GetComponent<Animator>();
            // The mouse goes to Point2, the vine's far end.
            Mouse.current.MoveTo(scene.ScreenOf(antique.transform.Find("Vine/Point2").position));
            Engine.Frames(2);
            Mouse.current.Press(MouseButton.Left);
            for (int i = 0; i < 75; i++)
            {
                // Sideways jiggles of 3 pixels alternate while the mouse rises a steady 2 pixels,
                // so 75 frames climb 150 pixels.
                Mouse.current.MoveBy(new Vector2(i % 2 == 0 ? 3f : -3f, 2f));
                Engine.Frame();
                // At frame 30 the pull is under way: the state is PincetteVine and Progress is
                // partly played.
                if (i == 30)
                {
                    Assert.Equal((int)ToolStateName.PincetteVine, pincette.FSM.CurStateIndex);
                    Assert.True(vine.GetCurrentAnimatorStateInfo(0).IsName("Progress"));
                    Assert.InRange(vine.GetCurrentAnimatorStateInfo(0).normalizedTime, 0.3f, 0.7f);
                }
            }
            // After the drag, the Detach clip is playing.
            Assert.True(vine.GetCurrentAnimatorStateInfo(0).IsName("Detach"));
            Engine.RunSeconds(0.5f);
            // Half a second into the one-second Detach the state is still PincetteVine. At 1.1 s
            // it is back to SurfaceMove.
            Assert.Equal((int)ToolStateName.PincetteVine, pincette.FSM.CurStateIndex);
            Engine.RunSeconds(0.6f);
            Assert.Equal((int)ToolStateName.SurfaceMove, pincette.FSM.CurStateIndex);
            Engine.RunSeconds(1f);
            // One more second and the vine object is destroyed.
            Assert.True(vine == null);
            // The vine's grip is over: releasing now leaves the pincette on the surface.
            Mouse.current.Release(MouseButton.Left);
            Engine.Frame();
            Assert.Equal((int)ToolStateName.SurfaceMove, pincette.FSM.CurStateIndex);
            Assert.Empty(Host.Problems);
        }

        /// <summary>An object on the barnacle layer with a collider the pincette's rays find.</summary>
        private static GameObject Stuck(GameObject parent, string name, Vector3 position, string tag)
        {
            GameObject go = StageScene.Child(parent, name);
            go.transform.localPosition = position;
            go.layer = BarnacleLayer;
            go.tag = tag;
            go.AddComponent<BoxCollider>().size = Vector3.one * 0.3f;
            return go;
        }
    }
}
