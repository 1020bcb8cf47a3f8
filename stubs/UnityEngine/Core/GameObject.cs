// Stand-in for UnityEngine.GameObject: active state, layer, tag, components and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComponent;
        private bool activeSelfValue = true;
        private string tagValue = "Untagged";

        // Marks the root of a prefab asset made by the host: never live, not found, kept by scene loads.
        internal bool isPrefabAsset;

        // Marks a root that survives scene loads.
        internal bool dontDestroyOnLoad;

        // Set while the engine tears this object down.
        internal bool beingDestroyed;

        // The scene the object belongs to, for a scene manager stand-in.
        internal int sceneHandle;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transformComponent = new Transform();
            AttachRaw(transformComponent);
            StandInLoop.RegisterGameObject(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            if (components != null)
            {
                foreach (Type type in components)
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform
        {
            get { return transformComponent; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get
            {
                GameObject current = this;
                while (current != null)
                {
                    if (!current.activeSelfValue)
                    {
                        return false;
                    }
                    Transform parent = current.transformComponent.parentTransform;
                    current = parent != null ? parent.ownerObject : null;
                }
                return true;
            }
        }

        // Active in the hierarchy, not destroyed and not part of a prefab asset: gets messages.
        internal bool IsLive
        {
            get
            {
                GameObject current = this;
                while (true)
                {
                    if (!current.activeSelfValue || current.isDestroyed)
                    {
                        return false;
                    }
                    Transform parent = current.transformComponent.parentTransform;
                    if (parent == null)
                    {
                        return !current.isPrefabAsset;
                    }
                    current = parent.ownerObject;
                }
            }
        }

        internal bool IsInPrefabAsset
        {
            get { return transformComponent.root.ownerObject.isPrefabAsset; }
        }

        /// <summary>
        /// Any int is stored in this stub, unlike Unity, which accepts only layers 0 to 31 and logs
        /// an error for other values.
        /// </summary>
        public int layer { get; set; }

        public string tag
        {
            get { return tagValue; }
            // Any string is accepted as a tag in this stub, unlike Unity, which throws a
            // UnityException when the tag is not defined in the Tag Manager.
            set { tagValue = value ?? "Untagged"; }
        }

        public bool CompareTag(string tag)
        {
            return tagValue == tag;
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value || isDestroyed)
            {
                return;
            }
            bool wasLive = IsLive;
            activeSelfValue = value;
            bool nowLive = IsLive;
            if (wasLive != nowLive)
            {
                StandInLoop.LiveChanged(this, nowLive);
            }
        }

        // Sets the active flag without any message, for building clones.
        internal void SetActiveRaw(bool value)
        {
            activeSelfValue = value;
        }

        internal void AttachRaw(Component component)
        {
            component.ownerObject = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (isDestroyed)
            {
                Debug.LogError("Cannot add a component to the destroyed GameObject '" + name + "'.");
                return null;
            }
            if (componentType == null || componentType.IsAbstract || componentType.IsInterface || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: '" + componentType + "' is not a component type that can be added.");
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == transformComponent.GetType())
                {
                    return null;
                }
                Transform replacement = (Transform)Activator.CreateInstance(componentType, true);
                transformComponent.ReplaceWith(replacement);
                return replacement;
            }
            Component component;
            try
            {
                component = (Component)Activator.CreateInstance(componentType, true);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            // Components named by RequireComponent attributes on the new type are not added in
            // this stub, unlike Unity, which adds them along with the requested component.
            AttachRaw(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                SerializedDefaults.Fill(behaviour);
                StandInLoop.RegisterBehaviour(behaviour);
                if (IsLive)
                {
                    StandInLoop.Activate(behaviour);
                }
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T match && !component.isDestroyed)
                {
                    return match;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component) && !component.isDestroyed)
                {
                    return component;
                }
            }
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public bool TryGetComponent(Type type, out Component component)
        {
            component = GetComponent(type);
            return component != null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            CollectOwn(result);
            return result.ToArray();
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> result = new List<Component>();
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component) && !component.isDestroyed)
                {
                    result.Add(component);
                }
            }
            return result.ToArray();
        }

        private void CollectOwn<T>(List<T> result)
        {
            foreach (Component component in components)
            {
                if (component is T match && !component.isDestroyed)
                {
                    result.Add(match);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(this, includeInactive, result, true);
            return result.Count > 0 ? result[0] : default(T);
        }

        public Component GetComponentInChildren(Type type)
        {
            return GetComponentInChildren(type, false);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> result = new List<Component>();
            CollectInChildren(this, includeInactive, result, true);
            foreach (Component component in result)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(this, includeInactive, result, false);
            return result.ToArray();
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> all = new List<Component>();
            CollectInChildren(this, includeInactive, all, false);
            return all.FindAll(type.IsInstanceOfType).ToArray();
        }

        private static bool CollectInChildren<T>(GameObject go, bool includeInactive, List<T> result, bool firstOnly)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return false;
            }
            go.CollectOwn(result);
            if (firstOnly && result.Count > 0)
            {
                return true;
            }
            foreach (Transform child in go.transformComponent.children)
            {
                if (CollectInChildren(child.ownerObject, includeInactive, result, firstOnly))
                {
                    return true;
                }
            }
            return false;
        }

        public T GetComponentInParent<T>()
        {
            return GetComponentInParent<T>(false);
        }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = transformComponent; t != null; t = t.parentTransform)
            {
                GameObject go = t.ownerObject;
                if (includeInactive || go.activeInHierarchy)
                {
                    T found = go.GetComponent<T>();
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return default(T);
        }

        public Component GetComponentInParent(Type type)
        {
            return GetComponentInParent(type, false);
        }

        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            for (Transform t = transformComponent; t != null; t = t.parentTransform)
            {
                GameObject go = t.ownerObject;
                if (includeInactive || go.activeInHierarchy)
                {
                    Component found = go.GetComponent(type);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            return StandInLoop.FindGameObject(name);
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            int received = Messages.Deliver(this, methodName, value);
            ReportReceivers(methodName, received, options);
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            int received = 0;
            for (Transform t = transformComponent; t != null; t = t.parentTransform)
            {
                received += Messages.Deliver(t.ownerObject, methodName, value);
            }
            ReportReceivers(methodName, received, options);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            SendMessageUpwards(methodName, null, options);
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            int received = Broadcast(this, methodName, parameter);
            ReportReceivers(methodName, received, options);
        }

        private static int Broadcast(GameObject go, string methodName, object parameter)
        {
            int received = Messages.Deliver(go, methodName, parameter);
            foreach (Transform child in go.transformComponent.children.ToArray())
            {
                if (!child.isDestroyed)
                {
                    received += Broadcast(child.ownerObject, methodName, parameter);
                }
            }
            return received;
        }

        private void ReportReceivers(string methodName, int received, SendMessageOptions options)
        {
            if (received == 0 && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!", this);
            }
        }
    }
}
