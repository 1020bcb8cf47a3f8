// Stand-in for UnityEngine.Resources: serves objects the host registered and text files under Resources folders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static partial class Resources
    {
        private static readonly string[] textExtensions = { ".txt", ".html", ".htm", ".xml", ".bytes", ".json", ".csv", ".yaml", ".fnt" };

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null || systemTypeInstance == null)
            {
                return null;
            }
            string key = NormalizePath(path);
            List<Object> registered;
            if (StandInLoop.resources.TryGetValue(key, out registered))
            {
                foreach (Object obj in registered)
                {
                    if (!obj)
                    {
                        continue;
                    }
                    if (systemTypeInstance.IsInstanceOfType(obj))
                    {
                        return obj;
                    }
                    GameObject go = obj as GameObject;
                    if (go != null && typeof(Component).IsAssignableFrom(systemTypeInstance))
                    {
                        Component component = go.GetComponent(systemTypeInstance);
                        if (component != null)
                        {
                            return component;
                        }
                    }
                }
            }
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                // Only files with the text extensions above are read from disk, so any other asset
                // under a Resources folder gives null unless the host registered it, unlike Unity,
                // which loads any imported asset there.
                return LoadText(key);
            }
            return null;
        }

        internal static string NormalizePath(string path)
        {
            return path.Replace('\\', '/').Trim('/');
        }

        private static TextAsset LoadText(string key)
        {
            foreach (string root in StandInLoop.resourceRoots)
            {
                foreach (string extension in textExtensions)
                {
                    string file = Path.Combine(root, key.Replace('/', Path.DirectorySeparatorChar) + extension);
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    TextAsset cached;
                    if (StandInLoop.loadedTexts.TryGetValue(file, out cached) && cached)
                    {
                        return cached;
                    }
                    TextAsset asset = new TextAsset(File.ReadAllBytes(file), Path.GetFileNameWithoutExtension(file));
                    StandInLoop.loadedTexts[file] = asset;
                    return asset;
                }
            }
            return null;
        }
    }
}
