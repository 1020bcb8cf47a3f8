/*
 * On Awake, caches every renderer under this object, and on detach hides them all. The object
 * itself remains until the base class's delayed destroy.
 */
using UnityEngine;

public class VanishingLeaf : Leaf
{
    private Renderer[] renderers;

    protected override void ChildAwake()
    {
        renderers = GetComponentsInChildren<Renderer>();
    }

    protected override void OnDetached(Collision other)
    {
        foreach (var oneRenderer in renderers)
        {
            oneRenderer.enabled = false;
        }
    }
}
