// Stand-in for UnityEngine.Application: player state, data paths, quitting and the log callback.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static int emitDepth;

        public static event LogCallback logMessageReceived;

        public static event Action quitting;

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying { get; internal set; }

        public static int targetFrameRate { get; set; } = -1;

        public static RuntimePlatform platform
        {
            // Always WindowsPlayer in this stub, whatever system it runs on, unlike Unity, which
            // reports the actual platform.
            get { return RuntimePlatform.WindowsPlayer; }
        }

        public static string version { get; internal set; } = "1.0";

        // The folder the stand-in's paths live in: UNITY_STANDIN_ROOT, else a folder under the temp folder.
        internal static string StandInRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("UNITY_STANDIN_ROOT");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Path.GetTempPath(), "UnityStandIn");
                }
                return root;
            }
        }

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        public static string dataPath
        {
            get { return Folder(Path.Combine(StandInRoot, "Data")); }
        }

        public static string persistentDataPath
        {
            get { return Folder(Path.Combine(StandInRoot, "Persistent")); }
        }

        public static void OpenURL(string url)
        {
            // Only logs the address here; Unity opens it with the system's default handler.
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            Quit(0);
        }

        public static void Quit(int exitCode)
        {
            if (StandInLoop.quitRequested)
            {
                return;
            }
            StandInLoop.quitRequested = true;
            StandInLoop.exitCode = exitCode;
            StandInLoop.SendToAllBehaviours("OnApplicationQuit", null);
            try
            {
                quitting?.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static void ClearEvents()
        {
            quitting = null;
        }

        // Every log message goes through here: to logMessageReceived, then to the stand-in's sink.
        internal static void Emit(string condition, string stackTrace, LogType type)
        {
            if (emitDepth > 4)
            {
                return;
            }
            emitDepth++;
            try
            {
                LogCallback handlers = logMessageReceived;
                if (handlers != null)
                {
                    foreach (LogCallback handler in handlers.GetInvocationList())
                    {
                        try
                        {
                            handler(condition, stackTrace, type);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                Action<string, LogType> sink = StandInLoop.logSink;
                if (sink != null)
                {
                    sink(type == LogType.Exception && stackTrace.Length > 0 ? condition + "\n" + stackTrace : condition, type);
                }
            }
            finally
            {
                emitDepth--;
            }
        }
    }
}
