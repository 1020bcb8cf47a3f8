// Stand-in for Unity's Instantiate: clones a GameObject tree or an asset, copying serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class ObjectCloner
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private const int MaxDepth = 10;

        // Scripts follow Unity's serialization rules; engine stand-ins copy all their state; Odin owners copy more.
        private enum Mode
        {
            Script,
            Odin,
            Native
        }

        private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent, bool hasParent, bool worldSpace, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceGo = original as GameObject;
            if ((object)sourceGo == null && original is Component component)
            {
                sourceGo = component.gameObject;
            }
            if ((object)sourceGo != null)
            {
                return CloneTree(original, sourceGo, hasParent ? parent : null, worldSpace, setPose, position, rotation);
            }
            return CloneAsset(original);
        }

        private static Object CloneTree(Object original, GameObject sourceGo, Transform parent, bool worldSpace, bool setPose, Vector3 position, Quaternion rotation)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = BuildTree(sourceGo, map, pairs);
            clone.name = sourceGo.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> pair in pairs)
            {
                CopyComponent(pair.Key, pair.Value, map);
            }

            Transform source = sourceGo.transformComponent;
            Transform target = clone.transformComponent;
            if ((object)parent != null && !parent.isDestroyed)
            {
                target.AttachRaw(parent);
                if (setPose)
                {
                    target.position = position;
                    target.rotation = rotation;
                }
                else if (worldSpace)
                {
                    target.position = source.position;
                    target.rotation = source.rotation;
                    Vector3 parentScale = parent.lossyScale;
                    Vector3 lossy = source.lossyScale;
                    target.localScale = new Vector3(
                        parentScale.x != 0f ? lossy.x / parentScale.x : 0f,
                        parentScale.y != 0f ? lossy.y / parentScale.y : 0f,
                        parentScale.z != 0f ? lossy.z / parentScale.z : 0f);
                }
            }
            else if (setPose)
            {
                target.position = position;
                target.rotation = rotation;
            }
            else if (source.parentTransform != null)
            {
                target.position = source.position;
                target.rotation = source.rotation;
            }

            if (clone.IsLive)
            {
                StandInLoop.LiveChanged(clone, true);
            }
            object result;
            return map.TryGetValue(original, out result) ? (Object)result : clone;
        }

        // Makes the GameObjects and components of the tree without sending any message.
        private static GameObject BuildTree(GameObject source, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject clone = new GameObject(source.name);
            clone.SetActiveRaw(source.activeSelf);
            clone.layer = source.layer;
            clone.tag = source.tag;
            clone.hideFlags = source.hideFlags;
            map[source] = clone;

            Transform sourceTransform = source.transformComponent;
            if (sourceTransform.GetType() != typeof(Transform))
            {
                Transform replacement = (Transform)Activator.CreateInstance(sourceTransform.GetType(), true);
                clone.transformComponent.ReplaceWith(replacement);
            }
            Transform cloneTransform = clone.transformComponent;
            cloneTransform.CopyLocalValues(sourceTransform);
            map[sourceTransform] = cloneTransform;
            pairs.Add(new KeyValuePair<Component, Component>(sourceTransform, cloneTransform));

            foreach (Component component in source.components)
            {
                if (component is Transform || component.isDestroyed)
                {
                    continue;
                }
                Component copy;
                try
                {
                    copy = (Component)Activator.CreateInstance(component.GetType(), true);
                }
                catch (Exception e)
                {
                    Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
                    continue;
                }
                clone.AttachRaw(copy);
                if (copy is MonoBehaviour behaviour)
                {
                    StandInLoop.RegisterBehaviour(behaviour);
                }
                map[component] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(component, copy));
            }

            foreach (Transform child in sourceTransform.children)
            {
                GameObject childClone = BuildTree(child.ownerObject, map, pairs);
                childClone.transformComponent.AttachRaw(cloneTransform);
            }
            return clone;
        }

        private static void CopyComponent(Component source, Component target, Dictionary<object, object> map)
        {
            if (source is Behaviour sourceBehaviour)
            {
                ((Behaviour)target).enabledValue = sourceBehaviour.enabledValue;
            }
            Type stop = source is MonoBehaviour ? typeof(MonoBehaviour) : source is Transform ? typeof(Transform) : source is Behaviour ? typeof(Behaviour) : typeof(Component);
            CopyFields(source, target, source.GetType(), stop, ModeFor(source), map, 0);
        }

        private static Mode ModeFor(Object obj)
        {
            if (!(obj is MonoBehaviour) && !(obj is ScriptableObject))
            {
                return Mode.Native;
            }
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                if (t.Namespace != null && t.Namespace.StartsWith("Sirenix", StringComparison.Ordinal))
                {
                    return Mode.Odin;
                }
            }
            return Mode.Script;
        }

        private static Object CloneAsset(Object original)
        {
            Type type = original.GetType();
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            Object clone;
            ScriptableObject so = original as ScriptableObject;
            if ((object)so != null)
            {
                clone = (Object)Activator.CreateInstance(type, true);
                map[original] = clone;
                CopyFields(original, clone, type, typeof(ScriptableObject), ModeFor(original), map, 0);
            }
            else
            {
                ConstructorInfo copyConstructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { type }, null);
                if (copyConstructor != null)
                {
                    clone = (Object)copyConstructor.Invoke(new object[] { original });
                }
                else
                {
                    clone = original.CloneShell();
                    map[original] = clone;
                    CopyFields(original, clone, type, typeof(Object), Mode.Native, map, 0);
                }
            }
            clone.name = original.name + "(Clone)";
            clone.hideFlags = original.hideFlags;
            if ((object)so != null)
            {
                StandInLoop.AwakeScriptableObject((ScriptableObject)clone);
            }
            return clone;
        }

        private static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fields;
            if (!fieldCache.TryGetValue(type, out fields))
            {
                fields = type.GetFields(Declared);
                fieldCache[type] = fields;
            }
            return fields;
        }

        // Copies the fields declared from type down to (not including) stop.
        private static void CopyFields(object source, object target, Type type, Type stop, Mode mode, Dictionary<object, object> map, int depth)
        {
            for (Type t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in Fields(t))
                {
                    if (field.IsStatic || field.IsLiteral)
                    {
                        continue;
                    }
                    if (mode != Mode.Native && !IsSerialized(field, mode))
                    {
                        continue;
                    }
                    if (mode == Mode.Native && typeof(Delegate).IsAssignableFrom(field.FieldType))
                    {
                        field.SetValue(target, null);
                        continue;
                    }
                    field.SetValue(target, CopyValue(field.GetValue(source), mode, map, depth + 1));
                }
            }
        }

        private static bool IsSerialized(FieldInfo field, Mode mode)
        {
            if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false))
            {
                return false;
            }
            bool marked = field.IsPublic || field.IsDefined(typeof(SerializeField), false) || field.IsDefined(typeof(SerializeReference), false);
            if (!marked && mode == Mode.Odin)
            {
                foreach (object attribute in field.GetCustomAttributes(false))
                {
                    if (attribute.GetType().Name == "OdinSerializeAttribute")
                    {
                        marked = true;
                        break;
                    }
                }
            }
            if (!marked || typeof(Delegate).IsAssignableFrom(field.FieldType))
            {
                return false;
            }
            return mode == Mode.Odin || field.IsDefined(typeof(SerializeReference), false) || IsUnitySerializable(field.FieldType, true);
        }

        private static bool IsUnitySerializable(Type type, bool allowCollection)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (type.IsArray)
            {
                return allowCollection && type.GetArrayRank() == 1 && IsUnitySerializable(type.GetElementType(), false);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return allowCollection && IsUnitySerializable(type.GetGenericArguments()[0], false);
            }
            if (type.IsInterface || type.IsAbstract || type.Assembly == typeof(object).Assembly)
            {
                return false;
            }
            if (type.IsValueType && type.Namespace == "UnityEngine")
            {
                return true;
            }
            return type.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object CopyValue(object value, Mode mode, Dictionary<object, object> map, int depth)
        {
            // A null value stays null here, also in a script's string field or plain serializable
            // class field; Unity's serializer keeps no null for those and gives the clone an empty
            // string or a new default instance instead.
            if (value == null)
            {
                return null;
            }
            Object unityObject = value as Object;
            if ((object)unityObject != null)
            {
                object mapped;
                return map.TryGetValue(unityObject, out mapped) ? mapped : value;
            }
            // The copy always takes the runtime type of the value, in every mode; in Unity a field
            // of a plain serializable class without SerializeReference is stored by its declared
            // type, so a derived instance there comes back as the base type.
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal)
            {
                return value;
            }
            if (value is Delegate)
            {
                return null;
            }
            // Returning a new empty event also drops the listeners set in the Inspector, unlike
            // Unity, whose Instantiate copies those persistent listeners and leaves out only the
            // ones added from code.
            if (value is Events.UnityEventBase)
            {
                // Listeners added from code are not serialized, so the copy starts without them.
                return CreateInstance(type);
            }
            // In Script mode nothing is shared, so one object reached through two
            // SerializeReference fields of a script becomes two separate copies; Unity keeps such
            // references shared within the same object.
            bool shareable = mode != Mode.Script;
            if (shareable)
            {
                object seen;
                if (!type.IsValueType && map.TryGetValue(value, out seen))
                {
                    return seen;
                }
            }
            if (depth > MaxDepth)
            {
                return shareable ? value : null;
            }
            if (type.IsArray)
            {
                Array source = (Array)value;
                if (source.Rank != 1)
                {
                    return source.Clone();
                }
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                Remember(shareable, map, value, copy);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(CopyValue(source.GetValue(i), mode, map, depth + 1), i);
                }
                return copy;
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                if (definition == typeof(List<>))
                {
                    IList copy = (IList)Activator.CreateInstance(type);
                    Remember(shareable, map, value, copy);
                    foreach (object item in (IList)value)
                    {
                        copy.Add(CopyValue(item, mode, map, depth + 1));
                    }
                    return copy;
                }
                if (definition == typeof(Dictionary<,>))
                {
                    IDictionary copy = (IDictionary)Activator.CreateInstance(type);
                    Remember(shareable, map, value, copy);
                    foreach (DictionaryEntry entry in (IDictionary)value)
                    {
                        copy[CopyValue(entry.Key, mode, map, depth + 1)] = CopyValue(entry.Value, mode, map, depth + 1);
                    }
                    return copy;
                }
                if (definition == typeof(HashSet<>))
                {
                    object copy = Activator.CreateInstance(type);
                    Remember(shareable, map, value, copy);
                    MethodInfo add = type.GetMethod("Add");
                    foreach (object item in (IEnumerable)value)
                    {
                        add.Invoke(copy, new[] { CopyValue(item, mode, map, depth + 1) });
                    }
                    return copy;
                }
            }
            if (type.Assembly == typeof(object).Assembly)
            {
                return value;
            }
            if (type.IsValueType)
            {
                object box = RuntimeHelpers.GetObjectValue(value);
                CopyFields(value, box, type, typeof(ValueType), mode, map, depth);
                return box;
            }
            object instance = CreateInstance(type);
            Remember(shareable, map, value, instance);
            CopyFields(value, instance, type, typeof(object), mode, map, depth);
            return instance;
        }

        private static void Remember(bool shareable, Dictionary<object, object> map, object source, object copy)
        {
            if (shareable)
            {
                map[source] = copy;
            }
        }

        private static object CreateInstance(Type type)
        {
            try
            {
                return Activator.CreateInstance(type, true);
            }
            catch (MissingMethodException)
            {
                return RuntimeHelpers.GetUninitializedObject(type);
            }
        }
    }
}
