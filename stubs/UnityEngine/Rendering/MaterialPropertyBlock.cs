// Stand-in for UnityEngine.MaterialPropertyBlock: keeps the values set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MaterialPropertyBlock
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetTexture(string name, Texture value)
        {
            values[name] = value;
        }

        public Texture GetTexture(string name)
        {
            object value;
            return values.TryGetValue(name, out value) ? value as Texture : null;
        }

        public void Clear()
        {
            values.Clear();
        }

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            values.Clear();
            foreach (KeyValuePair<string, object> pair in other.values)
                values[pair.Key] = pair.Value;
        }
    }
}
