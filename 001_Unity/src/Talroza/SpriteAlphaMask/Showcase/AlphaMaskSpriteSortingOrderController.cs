/*
 * Every frame, in edit mode as well as play mode, moves the first bound of an AlphaMaskSprite's
 * sorting-order interval to a fixed Offset from a reference renderer's sorting order.
 */
using UnityEngine;
using Talroza.SpriteAlphaMask.Core.Components;
using Talroza.SpriteAlphaMask.Core.Model;

namespace Talroza.SpriteAlphaMask.Showcase
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(AlphaMaskSprite))]
    public class AlphaMaskSpriteSortingOrderController : MonoBehaviour
    {

        public Renderer ReferenceRenderer;

        AlphaMaskSprite alphaMaskSprite;

        public int Offset;

        void OnEnable()
        {
            alphaMaskSprite = GetComponent<AlphaMaskSprite>();
        }


        void Update()
        {
            if (ReferenceRenderer != null)
            {
                // The To bound is kept as it is. A reference order of 5 with Offset 2 sets the
                // first bound to 7. With no ReferenceRenderer the interval is left alone.
                alphaMaskSprite.SortingOrderInterval = new SortingOrderInterval(ReferenceRenderer.sortingOrder + Offset,
                                                                                alphaMaskSprite.SortingOrderInterval.To);
            }
        }
    }

}
