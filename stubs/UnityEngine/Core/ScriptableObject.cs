// Stand-in for UnityEngine.ScriptableObject: data assets made with CreateInstance, with Awake/OnEnable.
using System;

namespace UnityEngine
{
    public partial class ScriptableObject : Object
    {
        internal bool onEnableSent;

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || type.IsAbstract || !typeof(ScriptableObject).IsAssignableFrom(type))
            {
                Debug.LogError("CreateInstance: '" + type + "' is not a ScriptableObject type that can be created.");
                return null;
            }
            ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
            SerializedDefaults.Fill(instance);
            StandInLoop.AwakeScriptableObject(instance);
            return instance;
        }
    }
}
