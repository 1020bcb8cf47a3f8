// Stand-in for UnityEngine.Material: a shader and the property values set on it (a property exists once a value is set).
namespace UnityEngine
{
    public class Material : Object
    {
        private readonly PropertySheet properties = new PropertySheet();
        private int queue = -1;

        // The renderer that made this material as its own copy through Renderer.material.
        internal Renderer instanceOwner;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            queue = source.queue;
            properties.CopyFrom(source.properties);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        // The shader's queue (Geometry, 2000, here) until one is set.
        public int renderQueue
        {
            get { return queue >= 0 ? queue : 2000; }
            set { queue = value; }
        }

        public bool HasProperty(string name)
        {
            return properties.Has(Shader.PropertyToID(name));
        }

        public bool HasFloat(string name)
        {
            return properties.floats.ContainsKey(Shader.PropertyToID(name));
        }

        public bool HasTexture(string name)
        {
            return properties.textures.ContainsKey(Shader.PropertyToID(name));
        }

        public void SetFloat(string name, float value)
        {
            SetFloat(Shader.PropertyToID(name), value);
        }

        public void SetFloat(int nameID, float value)
        {
            properties.floats[nameID] = value;
        }

        public float GetFloat(string name)
        {
            return GetFloat(Shader.PropertyToID(name));
        }

        public float GetFloat(int nameID)
        {
            return properties.GetFloat(nameID);
        }

        public void SetColor(string name, Color value)
        {
            SetColor(Shader.PropertyToID(name), value);
        }

        public void SetColor(int nameID, Color value)
        {
            properties.vectors[nameID] = value;
        }

        public Color GetColor(string name)
        {
            return GetColor(Shader.PropertyToID(name));
        }

        public Color GetColor(int nameID)
        {
            return properties.GetVector(nameID);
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
