// Stand-in for UnityEngine.Sprite: a rectangle of a texture with a pivot, 100 pixels to the unit.
namespace UnityEngine
{
    public class Sprite : Object
    {
        private const float PixelsPerUnit = 100f;

        private Sprite()
        {
        }

        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        // In pixels from the rectangle's bottom-left corner.
        public Vector2 pivot { get; private set; }

        // The local box the sprite covers, the pivot at the origin.
        public Bounds bounds
        {
            get
            {
                Vector2 size = rect.size / PixelsPerUnit;
                Vector2 center = (rect.size * 0.5f - pivot) / PixelsPerUnit;
                return new Bounds(new Vector3(center.x, center.y, 0f), new Vector3(size.x, size.y, 0f));
            }
        }

        // The pivot is given relative to the rectangle (0..1).
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot * rect.size };
        }
    }
}
