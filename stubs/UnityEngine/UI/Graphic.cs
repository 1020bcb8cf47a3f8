// Stand-in for UnityEngine.UI.Graphic and MaskableGraphic: colour, material and raycast target of a UI element.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField]
        private Material m_Material;

        [SerializeField]
        private Color m_Color = Color.white;

        [SerializeField]
        private bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        // The material set on this graphic (nothing is drawn, so there is no default UI material).
        public virtual Material material
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        protected override void Awake()
        {
            base.Awake();
            RectTransform.EnsureOn(gameObject);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
