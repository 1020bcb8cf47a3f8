using UnityEngine;

namespace Game.Tests.Input
{
    internal static class InputScene
    {
        // Adds the component with its serialized fields (name, value pairs) set before Awake, as a
        // loaded scene does; parent, when given, is set first.
        public static T Add<T>(string name, Transform parent, params object[] fields) where T : Component
        {
            var go = new GameObject(name);
            go.SetActive(false);
            go.transform.SetParent(parent);
            T component = go.AddComponent<T>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                component.With((string)fields[i], fields[i + 1]);
            }
            go.SetActive(true);
            return component;
        }
    }
}
