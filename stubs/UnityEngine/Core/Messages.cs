// Stand-in for Unity's script messaging: finds and calls Awake, Update, SendMessage targets... by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        internal sealed class Table
        {
            public MethodInfo Awake;
            public MethodInfo OnEnable;
            public MethodInfo Start;
            public MethodInfo Update;
            public MethodInfo LateUpdate;
            public MethodInfo FixedUpdate;
            public MethodInfo OnDisable;
            public MethodInfo OnDestroy;
            public MethodInfo OnApplicationQuit;
            public MethodInfo OnApplicationFocus;
            public MethodInfo OnApplicationPause;
        }

        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly Dictionary<Type, Table> tables = new Dictionary<Type, Table>();
        private static readonly Dictionary<(Type, string), MethodInfo[]> candidates = new Dictionary<(Type, string), MethodInfo[]>();

        internal static Table For(Type type)
        {
            Table table;
            if (!tables.TryGetValue(type, out table))
            {
                table = new Table
                {
                    Awake = Find(type, "Awake", 0),
                    OnEnable = Find(type, "OnEnable", 0),
                    Start = Find(type, "Start", 0),
                    Update = Find(type, "Update", 0),
                    LateUpdate = Find(type, "LateUpdate", 0),
                    FixedUpdate = Find(type, "FixedUpdate", 0),
                    OnDisable = Find(type, "OnDisable", 0),
                    OnDestroy = Find(type, "OnDestroy", 0),
                    OnApplicationQuit = Find(type, "OnApplicationQuit", 0),
                    OnApplicationFocus = FindWithBool(type, "OnApplicationFocus"),
                    OnApplicationPause = FindWithBool(type, "OnApplicationPause")
                };
                tables[type] = table;
            }
            return table;
        }

        private static bool IsEngineBase(Type type)
        {
            return type == typeof(MonoBehaviour) || type == typeof(Behaviour) || type == typeof(Component)
                || type == typeof(ScriptableObject) || type == typeof(Object) || type == typeof(object);
        }

        // The methods of that name taking at most one parameter, most derived declaration first.
        private static MethodInfo[] Candidates(Type type, string name)
        {
            MethodInfo[] found;
            if (candidates.TryGetValue((type, name), out found))
            {
                return found;
            }
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(Declared))
                {
                    if (method.Name == name && !method.IsGenericMethodDefinition && method.GetParameters().Length <= 1)
                    {
                        list.Add(method);
                    }
                }
            }
            found = list.ToArray();
            candidates[(type, name)] = found;
            return found;
        }

        internal static MethodInfo Find(Type type, string name, int parameterCount)
        {
            foreach (MethodInfo method in Candidates(type, name))
            {
                if (method.GetParameters().Length == parameterCount)
                {
                    return method;
                }
            }
            return null;
        }

        private static MethodInfo FindWithBool(Type type, string name)
        {
            foreach (MethodInfo method in Candidates(type, name))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == 1 && parameters[0].ParameterType == typeof(bool))
                {
                    return method;
                }
            }
            return null;
        }

        // Calls a message; an exception is logged as Unity does, and the caller carries on.
        internal static object Call(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e, target as Object);
                return null;
            }
        }

        // Picks the method a message with this argument reaches: one that takes the value, or none.
        private static MethodInfo Pick(Type type, string name, object value, out bool passValue)
        {
            foreach (MethodInfo method in Candidates(type, name))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == 0)
                {
                    passValue = false;
                    return method;
                }
                if (value == null || parameters[0].ParameterType.IsInstanceOfType(value))
                {
                    passValue = true;
                    return method;
                }
            }
            passValue = false;
            return null;
        }

        // SendMessage on one GameObject: every script on it that has the method, enabled or not.
        internal static int Deliver(GameObject go, string name, object value)
        {
            if ((object)go == null || go.isDestroyed || !go.activeInHierarchy)
            {
                return 0;
            }
            int received = 0;
            foreach (Component component in go.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null || behaviour.isDestroyed)
                {
                    continue;
                }
                bool passValue;
                MethodInfo method = Pick(behaviour.GetType(), name, value, out passValue);
                if (method != null)
                {
                    Call(behaviour, method, passValue ? new[] { value } : null);
                    received++;
                }
            }
            return received;
        }

        internal static MethodInfo FindInvokable(Type type, string name)
        {
            return Find(type, name, 0);
        }

        internal static IEnumerator CallForRoutine(MonoBehaviour behaviour, string name, object value)
        {
            foreach (MethodInfo method in Candidates(behaviour.GetType(), name))
            {
                if (!typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
                {
                    continue;
                }
                int count = method.GetParameters().Length;
                object result = Call(behaviour, method, count == 1 ? new[] { value } : null);
                return result as IEnumerator;
            }
            Debug.LogError("Coroutine '" + name + "' couldn't be started!", behaviour);
            return null;
        }
    }
}
