/*
 * Each frame, including in edit mode, sets the renderer's sorting order from its height, so lower
 * objects draw on top.
 */
using UnityEngine;

namespace Talroza.SpriteAlphaMask.Showcase
{
    [RequireComponent(typeof(Renderer))]
    [ExecuteInEditMode]
    public class SortingOrderController : MonoBehaviour
    {
        new Renderer renderer;

        void OnEnable()
        {
            renderer = GetComponent<Renderer>();
        }

        void Update()
        {
            // The cast truncates y before negating and dividing: y of 10.7 gives -10 / 4 = -2.
            renderer.sortingOrder = -(int)transform.position.y / 4;
        }
    }
}
