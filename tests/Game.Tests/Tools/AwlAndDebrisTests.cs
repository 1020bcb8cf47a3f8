/*
 * Sets up an awl and a brush on a stage, a three-hit-point clod on the antique's left and four
 * leaves on stems to its right. The test jabs the clod until it breaks, then touches the leaves
 * with and without a tool in use. Piece makes the hidden rigid pieces the clod releases, and Leaf
 * builds each leaf kind with its fall percentage. Leaves are touched by sending OnCollisionEnter a
 * hand-made Collision from the brush's BarnacleDetector collider. The clod and leaves are looked
 * up again on the spawned antique, because setup works on the prefab.
 */
using Game.Tests.Cleaning;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Tools
{
    public class AwlAndDebrisTests
    {
        /// <summary>
        /// Layer 8 is the clod's layer, used both in the awl's hit mask and in its clod mask.
        /// </summary>
        private const int ClodLayer = 8;

        [Fact]
        public void AwlJabsBreakAClodAndAToolInUseKnocksLeavesOffByChance()
        {
            var scene = new StageScene(ToolType.Awl, ToolType.Brush);
            ToolBase awl = scene.AddTool(ToolType.Awl, 0, (typeof(AwlUseState), ToolStateName.Using));
            // The awl's antique mask includes the clod layer, so a jab aimed at the clod can hit
            // it. The tip is a child of the awl's visual.
            awl.GetComponentInChildren<AwlUseState>(true).With("antiqueLayer", (LayerMask)(LayerMask.GetMask("Antique") | 1 << ClodLayer))
                .With("clodLayerMask", (LayerMask)(1 << ClodLayer)).With("moveDuration", 0.2f)
                .With("pivot", StageScene.Child(awl.transform.Find("Visual").gameObject, "Tip").transform);
            ToolBase brush = scene.AddTool(ToolType.Brush, 1, (typeof(BaseFillState), ToolStateName.Using));
            GameObject bristles = brush.GetComponentInChildren<BarnacleDetector>(true).gameObject;
            // The tag and the collider added next let the hand-made Collision stand as a touch
            // from these bristles.
            bristles.tag = "BarnacleDetector";
            // One contact point at the origin with a backward normal.
            var touch = new Collision(bristles.AddComponent<BoxCollider>(), new[] { new ContactPoint(Vector3.zero, Vector3.back, null, null) }, Vector3.zero);

            // A clod of 3 hit points on the antique's left, its two pieces hidden until it breaks.
            GameObject clodObject = StageScene.Child(scene.Antique.antiquePrefab.gameObject, "Clod");
            clodObject.transform.localPosition = new Vector3(-1f, 0f, -0.1f);
            GameObject main = StageScene.Child(clodObject, "Main");
            main.layer = ClodLayer;
            main.tag = "Clod";
            main.AddComponent<BoxCollider>().size = Vector3.one * 0.4f;
            // Two pieces at x +0.1 and -0.1, both inactive until the clod breaks.
            var pieces = new[] { Piece(clodObject, 0.1f), Piece(clodObject, -0.1f) };
            // The skinned renderer on main carries the dent. Its first blend shape weight is read
            // after each jab.
            clodObject.AddComponent<Clod>().With("maxHp", 3).With("explosionForce", 10f).With("main", main).With("pieces", pieces)
                .With("meshRenderer", main.AddComponent<SkinnedMeshRenderer>());
            // Leaves on its right, each on a stem: one that always falls, one that never does, moss and a vanishing leaf.
            Leaf(scene, typeof(FallingLeaf), 100f).AddComponent<Rigidbody>().isKinematic = true;
            Leaf(scene, typeof(Leaf), 0f);
            var mossRenderer = Leaf(scene, typeof(Moss), 100f).AddComponent<MeshRenderer>();
            // A material with no shader still gives the moss a renderer and material to fade.
            mossRenderer.sharedMaterial = new Material((Shader)null);
            // The moss's fade takes half a second.
            mossRenderer.GetComponent<Moss>().With("renderers", mossRenderer).With("duration", 0.5f);
            Leaf(scene, typeof(VanishingLeaf), 100f).AddComponent<MeshRenderer>();
            scene.Load();
            Transform antique = scene.Spawned.transform;
            // The clod and main are fetched again from the spawned antique, because the objects
            // built above belong to the prefab.
            var clod = antique.GetComponentInChildren<Clod>();
            main = clod.transform.Find("Main").gameObject;
            var blend = main.GetComponent<SkinnedMeshRenderer>();

            // Each jab strikes the clod once: the first two dent it, the third breaks it into its pieces.
            scene.Pick(ToolType.Awl, scene.ScreenOf(clod.transform.position));
            for (int jab = 1; jab <= 3; jab++)
            {
                Mouse.current.Press(MouseButton.Left);
                Engine.Frame();
                Mouse.current.Release(MouseButton.Left);
                Engine.RunSeconds(1.5f);
                // The blend weight rises by 50 per jab: 50, 100, then 150. Main stays active after
                // jabs 1 and 2 and is hidden at the third.
                Assert.Equal(jab * 50f, blend.GetBlendShapeWeight(0));
                Assert.Equal(jab < 3, main.activeSelf);
            }
            // After the break only the two pieces under the clod have rigidbodies. Each is
            // non-kinematic and already moving.
            Rigidbody[] broken = clod.GetComponentsInChildren<Rigidbody>();
            Assert.Equal(2, broken.Length);
            Assert.All(broken, piece => Assert.True(!piece.isKinematic && piece.velocity.sqrMagnitude > 0f));
            Engine.RunSeconds(4f);
            // Four seconds later the clod is destroyed. Unity's overloaded == makes a destroyed
            // object compare equal to null.
            Assert.True(clod == null);

            // The leaves ignore a touch while no tool is in use; with the brush in use each falls by its chance.
            Leaf[] leaves = antique.GetComponentsInChildren<Leaf>();
            void TouchAll()
            {
                foreach (Leaf leaf in leaves)
                {
                    // SendMessage calls each leaf's OnCollisionEnter directly with the hand-made
                    // touch.
                    leaf.SendMessage("OnCollisionEnter", touch);
                }
            }
            // leaves holds the four kinds in stem order: falling, plain, moss, vanishing. With no
            // tool in use, every leaf stays parented to the antique.
            TouchAll();
            Engine.Frame();
            Assert.All(leaves, leaf => Assert.Same(antique, leaf.transform.parent));
            scene.Pick(ToolType.Brush, scene.ScreenOf(antique.position + Vector3.right));
            Mouse.current.Press(MouseButton.Left);
            // Two frames with the button down put the brush in use before the touch.
            Engine.Frames(2);
            TouchAll();
            Mouse.current.Release(MouseButton.Left);
            Engine.RunSeconds(0.5f);
            // The falling leaf, at 100 percent, leaves the antique and turns non-kinematic. The
            // plain leaf, at 0 percent, stays.
            Assert.Null(leaves[0].transform.parent);
            Assert.False(leaves[0].GetComponent<Rigidbody>().isKinematic);
            Assert.Same(antique, leaves[1].transform.parent);
            // Half a second, the moss's duration, brings its alpha offset to 1, and the vanishing
            // leaf's renderer is off.
            Assert.Equal(1f, leaves[2].GetComponent<MeshRenderer>().material.GetFloat("_AlphaOffset"), 3);
            Assert.False(leaves[3].GetComponent<MeshRenderer>().enabled);
            // Past the one-second destroyDelay, the three leaves that fell are destroyed and the
            // plain one remains.
            Engine.RunSeconds(2f);
            Assert.True(leaves[0] == null && leaves[2] == null && leaves[3] == null);
            Assert.True(leaves[1] != null);
            Assert.Empty(Host.Problems);
        }

        /// <summary>
        /// An inactive piece with a rigidbody, offset sideways by x within the clod.
        /// </summary>
        private static Rigidbody Piece(GameObject clod, float x)
        {
            GameObject piece = StageScene.Child(clod, "Piece");
            piece.transform.localPosition = new Vector3(x, 0f, 0f);
            piece.SetActive(false);
            return piece.AddComponent<Rigidbody>();
        }

        /// <summary>A leaf of the given kind with a collider, on a stem on the antique's right.</summary>
        private static GameObject Leaf(StageScene scene, System.Type kind, float percentage)
        {
            // Each leaf gets its own stem at the same spot on the antique's right. Leaves are
            // found in the order they are made.
            GameObject stem = StageScene.Child(scene.Antique.antiquePrefab.gameObject, "Stem");
            stem.transform.localPosition = new Vector3(1f, 0f, -0.1f);
            GameObject leaf = StageScene.Child(stem, kind.Name);
            leaf.AddComponent<BoxCollider>().size = Vector3.one * 0.2f;
            ((Leaf)leaf.AddComponent(kind)).With("percentage", percentage).With("destroyDelay", 1f);
            return leaf;
        }
    }
}
