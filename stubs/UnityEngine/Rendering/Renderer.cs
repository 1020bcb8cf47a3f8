// Stand-in for UnityEngine.Renderer: keeps its values and property block; draws nothing.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private bool rendererEnabled = true;
        private MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();

        public int sortingOrder;

        public bool enabled
        {
            get { return rendererEnabled; }
            set { rendererEnabled = value; }
        }

        // The local box the renderer covers; a unit cube unless a subclass knows better.
        internal virtual Bounds LocalBounds
        {
            get { return new Bounds(Vector3.zero, Vector3.one); }
        }

        public Bounds bounds
        {
            get
            {
                Bounds local = LocalBounds;
                Bounds world = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
                Vector3 e = local.extents;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = local.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z);
                    world.Encapsulate(transform.TransformPoint(corner));
                }
                return world;
            }
        }

        public void GetPropertyBlock(MaterialPropertyBlock block)
        {
            block.CopyFrom(propertyBlock);
        }

        public void SetPropertyBlock(MaterialPropertyBlock block)
        {
            propertyBlock.CopyFrom(block);
        }
    }

    public class SpriteRenderer : Renderer
    {
    }
}
