// Stand-in storage (not a Unity API) for the named shader properties that materials, property blocks and Shader globals keep.
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class PropertySheet
    {
        internal readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        internal readonly Dictionary<int, Vector4> vectors = new Dictionary<int, Vector4>();
        internal readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();

        internal bool IsEmpty
        {
            get { return floats.Count == 0 && vectors.Count == 0 && textures.Count == 0; }
        }

        internal bool Has(int id)
        {
            return floats.ContainsKey(id) || vectors.ContainsKey(id) || textures.ContainsKey(id);
        }

        internal float GetFloat(int id)
        {
            float value;
            return floats.TryGetValue(id, out value) ? value : 0f;
        }

        internal Vector4 GetVector(int id)
        {
            Vector4 value;
            return vectors.TryGetValue(id, out value) ? value : Vector4.zero;
        }

        internal Texture GetTexture(int id)
        {
            Texture value;
            return textures.TryGetValue(id, out value) ? value : null;
        }

        internal void Clear()
        {
            floats.Clear();
            vectors.Clear();
            textures.Clear();
        }

        internal void CopyFrom(PropertySheet other)
        {
            Clear();
            foreach (KeyValuePair<int, float> pair in other.floats)
            {
                floats[pair.Key] = pair.Value;
            }
            foreach (KeyValuePair<int, Vector4> pair in other.vectors)
            {
                vectors[pair.Key] = pair.Value;
            }
            foreach (KeyValuePair<int, Texture> pair in other.textures)
            {
                textures[pair.Key] = pair.Value;
            }
        }
    }
}
