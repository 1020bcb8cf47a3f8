// Stand-in for UnityEngine.Shader: found by name, property ids stable per name, and global values that are kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        private static readonly PropertySheet globals = new PropertySheet();

        private Shader()
        {
        }

        // Every shader exists here: the first Find of a name makes it, later ones return it.
        public static Shader Find(string name)
        {
            Shader shader;
            // No name ever gives null here, unlike Unity, where Shader.Find returns null for a
            // shader it cannot find.
            if (!shaders.TryGetValue(name, out shader) || shader == null)
            {
                shader = new Shader();
                shader.name = name;
                shaders[name] = shader;
            }
            return shader;
        }

        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                int id;
                if (!ids.TryGetValue(name, out id))
                {
                    id = ids.Count + 1;
                    ids[name] = id;
                }
                return id;
            }
        }

        public static void SetGlobalFloat(string name, float value)
        {
            SetGlobalFloat(PropertyToID(name), value);
        }

        public static void SetGlobalFloat(int nameID, float value)
        {
            globals.floats[nameID] = value;
        }

        public static float GetGlobalFloat(string name)
        {
            return GetGlobalFloat(PropertyToID(name));
        }

        public static float GetGlobalFloat(int nameID)
        {
            return globals.GetFloat(nameID);
        }

        public static void SetGlobalColor(string name, Color value)
        {
            SetGlobalColor(PropertyToID(name), value);
        }

        public static void SetGlobalColor(int nameID, Color value)
        {
            globals.vectors[nameID] = value;
        }

        public static Color GetGlobalColor(string name)
        {
            return GetGlobalColor(PropertyToID(name));
        }

        public static Color GetGlobalColor(int nameID)
        {
            return globals.GetVector(nameID);
        }

        public static void SetGlobalVector(string name, Vector4 value)
        {
            SetGlobalVector(PropertyToID(name), value);
        }

        public static void SetGlobalVector(int nameID, Vector4 value)
        {
            globals.vectors[nameID] = value;
        }

        public static Vector4 GetGlobalVector(string name)
        {
            return GetGlobalVector(PropertyToID(name));
        }

        public static Vector4 GetGlobalVector(int nameID)
        {
            return globals.GetVector(nameID);
        }

        public static void SetGlobalTexture(string name, Texture value)
        {
            SetGlobalTexture(PropertyToID(name), value);
        }

        public static void SetGlobalTexture(int nameID, Texture value)
        {
            globals.textures[nameID] = value;
        }

        public static Texture GetGlobalTexture(string name)
        {
            return GetGlobalTexture(PropertyToID(name));
        }

        public static Texture GetGlobalTexture(int nameID)
        {
            return globals.GetTexture(nameID);
        }
    }
}
