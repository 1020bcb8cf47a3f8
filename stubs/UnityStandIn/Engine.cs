// Stand-in-only driver (not a Unity API): boots the stand-in engine and runs its player loop, for the Player and tests.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
    public static class Engine
    {
        private static readonly RuntimeInitializeLoadType[] loadOrder =
        {
            RuntimeInitializeLoadType.SubsystemRegistration,
            RuntimeInitializeLoadType.AfterAssembliesLoaded,
            RuntimeInitializeLoadType.BeforeSplashScreen,
            RuntimeInitializeLoadType.BeforeSceneLoad,
            RuntimeInitializeLoadType.AfterSceneLoad
        };

        // Length of one frame in unscaled seconds.
        public static float FrameTime { get; set; } = 1f / 60f;

        // Raised at the start of every frame, after Time has advanced (input devices update here).
        public static event Action EarlyUpdate;

        // Set once Application.Quit has been called.
        public static bool QuitRequested
        {
            get { return StandInLoop.quitRequested; }
        }

        public static int ExitCode
        {
            get { return StandInLoop.exitCode; }
        }

        // Receives every log message (text, type); the Player prints them. Default: nothing.
        public static Action<string, LogType> LogSink
        {
            get { return StandInLoop.logSink; }
            set { StandInLoop.logSink = value; }
        }

        // Folders named Resources whose text files Resources.Load serves as TextAssets.
        public static List<string> ResourceRoots
        {
            get { return StandInLoop.resourceRoots; }
        }

        // Resets the engine, marks it playing and runs every [RuntimeInitializeOnLoadMethod] in load-type order.
        public static void Boot()
        {
            Boot(new Assembly[0]);
        }

        // As Boot(), also searching the given assemblies (in case they are not loaded yet).
        public static void Boot(params Assembly[] assemblies)
        {
            Reset();
            Application.isPlaying = true;
            RunInitializeMethods(assemblies);
        }

        // Destroys every object at once and clears time, coroutines, invokes, resources and the quit flag.
        public static void Reset()
        {
            StandInLoop.ResetAll();
        }

        public static void RegisterResource(string path, Object obj)
        {
            string key = Resources.NormalizePath(path);
            List<Object> list;
            if (!StandInLoop.resources.TryGetValue(key, out list))
            {
                list = new List<Object>();
                StandInLoop.resources[key] = list;
            }
            list.Add(obj);
        }

        // Makes an empty prefab asset: it and anything parented under it get no messages, are not found
        // by the Find calls and survive DestroyScene; Instantiate makes live copies of it.
        public static GameObject CreatePrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.isPrefabAsset = true;
            return prefab;
        }

        // Destroys, at once, every root GameObject that is not DontDestroyOnLoad (for a scene load).
        public static void DestroyScene()
        {
            StandInLoop.DestroyScene();
        }

        // One frame of the player loop.
        public static void Frame()
        {
            Time.Advance(FrameTime);
            Action early = EarlyUpdate;
            if (early != null)
            {
                try
                {
                    early();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            StandInLoop.RunFixedSteps();
            StandInLoop.FlushStarts();
            StandInLoop.RunPhase(StandInLoop.Phase.Update);
            StandInLoop.ResumeAfterUpdate();
            StandInLoop.RunTimers();
            StandInLoop.RunPhase(StandInLoop.Phase.LateUpdate);
            Camera.RenderFrame();
            StandInLoop.ResumeEndOfFrame();
            StandInLoop.ProcessDestroyQueue();
            StandInLoop.Compact();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
        }

        // Runs as many frames as cover the given unscaled seconds.
        public static void RunSeconds(float seconds)
        {
            Frames((int)Math.Ceiling(seconds / FrameTime - 1e-4));
        }

        private static void RunInitializeMethods(Assembly[] extra)
        {
            Assembly engineAssembly = typeof(RuntimeInitializeOnLoadMethodAttribute).Assembly;
            string engineName = engineAssembly.GetName().Name;
            HashSet<Assembly> assemblies = new HashSet<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            foreach (Assembly assembly in extra)
            {
                assemblies.Add(assembly);
            }
            List<KeyValuePair<RuntimeInitializeLoadType, MethodInfo>> found = new List<KeyValuePair<RuntimeInitializeLoadType, MethodInfo>>();
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.IsDynamic || !References(assembly, engineAssembly, engineName))
                {
                    continue;
                }
                foreach (Type type in LoadableTypes(assembly))
                {
                    if (type.ContainsGenericParameters)
                    {
                        continue;
                    }
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        RuntimeInitializeOnLoadMethodAttribute attribute = method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>(false);
                        if (attribute != null && method.GetParameters().Length == 0)
                        {
                            found.Add(new KeyValuePair<RuntimeInitializeLoadType, MethodInfo>(attribute.loadType, method));
                        }
                    }
                }
            }
            foreach (RuntimeInitializeLoadType loadType in loadOrder)
            {
                foreach (KeyValuePair<RuntimeInitializeLoadType, MethodInfo> entry in found)
                {
                    if (entry.Key != loadType)
                    {
                        continue;
                    }
                    try
                    {
                        entry.Value.Invoke(null, BindingFlags.DoNotWrapExceptions, null, null, null);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }

        private static bool References(Assembly assembly, Assembly engineAssembly, string engineName)
        {
            if (assembly == engineAssembly)
            {
                return true;
            }
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
            {
                if (reference.Name == engineName)
                {
                    return true;
                }
            }
            return false;
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                List<Type> types = new List<Type>();
                foreach (Type type in e.Types)
                {
                    if (type != null)
                    {
                        types.Add(type);
                    }
                }
                return types;
            }
        }
    }
}
