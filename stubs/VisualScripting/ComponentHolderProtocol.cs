// Stand-in for Unity.VisualScripting.ComponentHolderProtocol: component calls on any object that holds components.
using UnityEngine;

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static T AddComponent<T>(this Object uo) where T : Component
        {
            GameObject gameObject = uo as GameObject;
            return (gameObject != null ? gameObject : ((Component)uo).gameObject).AddComponent<T>();
        }
    }
}
