// Stand-in for Unity's serialization of a new script or asset: serialized fields left null get Unity's empty values.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class SerializedDefaults
    {
        private const int MaxDepth = 7;

        // As a loaded or new script holds them: "" for strings, empty arrays and lists, and a new
        // instance of each serializable class (UnityEvents among them), filled the same way.
        internal static void Fill(object target)
        {
            Fill(target, 0);
        }

        private static void Fill(object target, int depth)
        {
            for (Type type = target.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(ScriptableObject) && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || field.IsNotSerialized || !(field.IsPublic || field.IsDefined(typeof(SerializeField), true)))
                        continue;
                    if (field.GetValue(target) != null)
                        continue;
                    object value = EmptyValue(field.FieldType, depth);
                    if (value != null)
                        field.SetValue(target, value);
                }
            }
        }

        private static object EmptyValue(Type type, int depth)
        {
            if (type == typeof(string))
                return "";
            if (type.IsArray && type.GetArrayRank() == 1)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(type);
            if (depth < MaxDepth && type.IsClass && !type.IsAbstract && type.IsSerializable
                && !typeof(System.Collections.IDictionary).IsAssignableFrom(type)
                && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
                && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object value = Activator.CreateInstance(type);
                Fill(value, depth + 1);
                return value;
            }
            return null;
        }
    }
}
