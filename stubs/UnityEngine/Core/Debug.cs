// Stand-in for UnityEngine.Debug: logging to Application.logMessageReceived and the stand-in's log sink.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static partial class Debug
    {
        public static bool developerConsoleVisible { get; set; }

        private static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }

        public static void Log(object message)
        {
            Application.Emit(Text(message), string.Empty, LogType.Log);
        }

        /// <summary>
        /// The context argument is ignored in this stub, unlike Unity, which links the console
        /// entry to that object so it can be selected there.
        /// </summary>
        public static void Log(object message, Object context)
        {
            Application.Emit(Text(message), string.Empty, LogType.Log);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Application.Emit(string.Format(format, args), string.Empty, LogType.Log);
        }

        public static void LogFormat(Object context, string format, params object[] args)
        {
            Application.Emit(string.Format(format, args), string.Empty, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Application.Emit(Text(message), string.Empty, LogType.Warning);
        }

        public static void LogWarning(object message, Object context)
        {
            Application.Emit(Text(message), string.Empty, LogType.Warning);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Application.Emit(string.Format(format, args), string.Empty, LogType.Warning);
        }

        public static void LogWarningFormat(Object context, string format, params object[] args)
        {
            Application.Emit(string.Format(format, args), string.Empty, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Application.Emit(Text(message), string.Empty, LogType.Error);
        }

        public static void LogError(object message, Object context)
        {
            Application.Emit(Text(message), string.Empty, LogType.Error);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Application.Emit(string.Format(format, args), string.Empty, LogType.Error);
        }

        public static void LogErrorFormat(Object context, string format, params object[] args)
        {
            Application.Emit(string.Format(format, args), string.Empty, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            LogException(exception, null);
        }

        public static void LogException(Exception exception, Object context)
        {
            if (exception == null)
            {
                return;
            }
            Application.Emit(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty, LogType.Exception);
        }

        /// <summary>
        /// All DrawLine and DrawRay overloads draw nothing in this stub, unlike Unity, which draws
        /// the line or ray in the Scene view for the given duration.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest)
        {
        }
    }
}
