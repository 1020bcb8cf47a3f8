// Stand-in for UnityEngine.Time: frame and fixed-step clocks advanced by the stand-in player loop.
namespace UnityEngine
{
    public static partial class Time
    {
        internal static double timeValue;
        internal static double unscaledTimeValue;
        internal static double realtimeValue;
        internal static double fixedTimeValue;
        internal static double levelLoadTime;
        internal static float deltaTimeValue;
        internal static float unscaledDeltaTimeValue;
        internal static int frameCountValue;
        internal static bool inFixedStep;
        private static float timeScaleValue = 1f;
        private static float fixedDeltaTimeValue = 0.02f;

        public static float deltaTime
        {
            get { return inFixedStep ? fixedDeltaTimeValue : deltaTimeValue; }
        }

        public static float unscaledDeltaTime
        {
            get { return unscaledDeltaTimeValue; }
        }

        public static float time
        {
            get { return (float)(inFixedStep ? fixedTimeValue : timeValue); }
        }

        public static double timeAsDouble
        {
            get { return inFixedStep ? fixedTimeValue : timeValue; }
        }

        public static float unscaledTime
        {
            get { return (float)unscaledTimeValue; }
        }

        public static float fixedTime
        {
            get { return (float)fixedTimeValue; }
        }

        public static float timeScale
        {
            get { return timeScaleValue; }
            set { timeScaleValue = value < 0f ? 0f : value; }
        }

        public static float fixedDeltaTime
        {
            get { return fixedDeltaTimeValue; }
            set { fixedDeltaTimeValue = value > 0.0001f ? value : 0.0001f; }
        }

        public static int frameCount
        {
            get { return frameCountValue; }
        }

        public static bool inFixedTimeStep
        {
            get { return inFixedStep; }
        }

        // The stand-in's real time is simulated: it advances by the unscaled frame time.
        public static float realtimeSinceStartup
        {
            get { return (float)realtimeValue; }
        }

        public static double realtimeSinceStartupAsDouble
        {
            get { return realtimeValue; }
        }

        public static float timeSinceLevelLoad
        {
            get { return (float)(timeAsDouble - levelLoadTime); }
        }

        // Called by a scene manager stand-in when a scene has loaded.
        internal static void MarkLevelLoaded()
        {
            levelLoadTime = timeValue;
        }

        internal static void Advance(float frameTime)
        {
            frameCountValue++;
            unscaledDeltaTimeValue = frameTime;
            deltaTimeValue = frameTime * timeScaleValue;
            timeValue += deltaTimeValue;
            unscaledTimeValue += frameTime;
            realtimeValue += frameTime;
        }

        internal static void ResetClock()
        {
            timeValue = 0.0;
            unscaledTimeValue = 0.0;
            realtimeValue = 0.0;
            fixedTimeValue = 0.0;
            levelLoadTime = 0.0;
            deltaTimeValue = 0f;
            unscaledDeltaTimeValue = 0f;
            frameCountValue = 0;
            inFixedStep = false;
            timeScaleValue = 1f;
            fixedDeltaTimeValue = 0.02f;
        }
    }
}
