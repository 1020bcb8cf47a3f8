// Stand-in for UnityEngine.SceneManagement.SceneManager: loads scenes of the build list on the next frame (they hold nothing), destroying what is not DontDestroyOnLoad, and raises the scene events.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Events;
using UnityStandIn;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Only loads by build index or name, with their events, exist in this stub; Unity's
    /// SceneManager also has SetActiveScene, UnloadSceneAsync, GetSceneByName, sceneCount and more.
    /// </summary>
    public static class SceneManager
    {
        internal sealed class SceneInfo
        {
            internal readonly string name;
            internal readonly int buildIndex;

            internal SceneInfo(string name, int buildIndex)
            {
                this.name = name;
                this.buildIndex = buildIndex;
            }
        }

        private sealed class PendingLoad
        {
            internal string name;
            internal int buildIndex;
            internal LoadSceneMode mode;
            internal AsyncOperation operation;
        }

        private const int DontDestroyOnLoadHandle = -1;

        private static readonly SceneInfo dontDestroyOnLoadInfo = new SceneInfo("DontDestroyOnLoad", -1);
        private static readonly Dictionary<int, SceneInfo> scenes = new Dictionary<int, SceneInfo>();
        private static readonly List<PendingLoad> pending = new List<PendingLoad>();
        private static int activeHandle;
        private static int lastHandle;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static event UnityAction<Scene> sceneUnloaded;

        public static event UnityAction<Scene, Scene> activeSceneChanged;

        static SceneManager()
        {
            Engine.EarlyUpdate += RunPendingLoads;
        }

        internal static Scene DontDestroyOnLoadScene
        {
            get { return new Scene(DontDestroyOnLoadHandle); }
        }

        internal static SceneInfo Info(int handle)
        {
            if (handle == DontDestroyOnLoadHandle)
            {
                return dontDestroyOnLoadInfo;
            }
            SceneInfo info;
            return scenes.TryGetValue(handle, out info) ? info : null;
        }

        // Before any load, the active scene is the build list's first scene (or an untitled one).
        public static Scene GetActiveScene()
        {
            if (activeHandle == 0)
            {
                List<string> build = BuildSettings.Scenes;
                activeHandle = AddScene(build.Count > 0 ? SceneName(build[0]) : string.Empty, build.Count > 0 ? 0 : -1);
            }
            return new Scene(activeHandle);
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Request(IndexOf(sceneName), sceneName, mode, null);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            Request(sceneBuildIndex, null, mode, null);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return Request(IndexOf(sceneName), sceneName, mode, new AsyncOperation());
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            return Request(sceneBuildIndex, null, mode, new AsyncOperation());
        }

        private static string SceneName(string entry)
        {
            return Path.GetFileNameWithoutExtension(entry);
        }

        private static int IndexOf(string sceneName)
        {
            List<string> build = BuildSettings.Scenes;
            for (int i = 0; i < build.Count; i++)
            {
                if (build[i] == sceneName || SceneName(build[i]) == sceneName)
                {
                    return i;
                }
            }
            return -1;
        }

        private static AsyncOperation Request(int buildIndex, string requestedName, LoadSceneMode mode, AsyncOperation operation)
        {
            List<string> build = BuildSettings.Scenes;
            if (buildIndex < 0 || buildIndex >= build.Count)
            {
                Debug.LogError(requestedName != null
                    ? "Scene '" + requestedName + "' couldn't be loaded because it has not been added to the build settings."
                    : "Scene with build index: " + buildIndex + " couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            pending.Add(new PendingLoad { name = SceneName(build[buildIndex]), buildIndex = buildIndex, mode = mode, operation = operation });
            return operation;
        }

        private static int AddScene(string name, int buildIndex)
        {
            lastHandle++;
            scenes[lastHandle] = new SceneInfo(name, buildIndex);
            return lastHandle;
        }

        // At the start of each frame: loads what was asked for; an operation held by allowSceneActivation holds later ones too.
        private static void RunPendingLoads()
        {
            while (pending.Count > 0)
            {
                PendingLoad load = pending[0];
                if (load.operation != null)
                {
                    // Progress jumps from 0 straight to 0.9 on the first frame in this stub,
                    // because the scene holds nothing to read, unlike Unity, where it rises as the
                    // scene data loads.
                    load.operation.progress = 0.9f;
                    if (!load.operation.allowSceneActivation)
                    {
                        return;
                    }
                }
                pending.RemoveAt(0);
                Load(load);
            }
        }

        private static void Load(PendingLoad load)
        {
            Scene previous = GetActiveScene();
            Scene loaded = new Scene(AddScene(load.name, load.buildIndex));
            if (load.mode == LoadSceneMode.Single)
            {
                StandInLoop.DestroyScene();
                List<int> unloaded = new List<int>();
                foreach (KeyValuePair<int, SceneInfo> entry in scenes)
                {
                    if (entry.Key != loaded.handle)
                    {
                        unloaded.Add(entry.Key);
                    }
                }
                activeHandle = loaded.handle;
                foreach (int handle in unloaded)
                {
                    Raise(sceneUnloaded, h => h(new Scene(handle)));
                    scenes.Remove(handle);
                }
                Raise(activeSceneChanged, h => h(previous, loaded));
            }
            Raise(sceneLoaded, h => h(loaded, load.mode));
            if (load.operation != null)
            {
                load.operation.Complete();
            }
        }

        private static void Raise<T>(T handlers, Action<T> call) where T : Delegate
        {
            if (handlers == null)
            {
                return;
            }
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    call((T)handler);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // Each boot of the stand-in engine starts a new world: no scene loaded yet, nothing pending.
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void ResetOnBoot()
        {
            scenes.Clear();
            pending.Clear();
            activeHandle = 0;
        }
    }
}
