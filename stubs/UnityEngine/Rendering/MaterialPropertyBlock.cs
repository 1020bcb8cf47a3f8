// Stand-in for UnityEngine.MaterialPropertyBlock: per-renderer property values that are kept.
namespace UnityEngine
{
    public sealed class MaterialPropertyBlock
    {
        internal readonly PropertySheet properties = new PropertySheet();

        public void SetFloat(string name, float value)
        {
            properties.floats[Shader.PropertyToID(name)] = value;
        }

        public float GetFloat(string name)
        {
            return properties.GetFloat(Shader.PropertyToID(name));
        }

        public void SetColor(string name, Color value)
        {
            properties.vectors[Shader.PropertyToID(name)] = value;
        }

        public Color GetColor(string name)
        {
            return properties.GetVector(Shader.PropertyToID(name));
        }

        public void SetVector(string name, Vector4 value)
        {
            properties.vectors[Shader.PropertyToID(name)] = value;
        }

        public Vector4 GetVector(string name)
        {
            return properties.GetVector(Shader.PropertyToID(name));
        }

        public void SetTexture(string name, Texture value)
        {
            properties.textures[Shader.PropertyToID(name)] = value;
        }

        public Texture GetTexture(string name)
        {
            return properties.GetTexture(Shader.PropertyToID(name));
        }
    }
}
