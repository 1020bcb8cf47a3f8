// Stand-in for UnityEngine.Time: frame and fixed-step clocks advanced by the stand-in player loop.
namespace UnityEngine
{
    public static partial class Time
    {
        internal static double timeValue;
        internal static double realtimeValue;
        internal static double fixedTimeValue;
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

        // The stand-in's real time is simulated: it advances by the unscaled frame time.
        public static double realtimeSinceStartupAsDouble
        {
            get { return realtimeValue; }
        }

        internal static void Advance(float frameTime)
        {
            frameCountValue++;
            unscaledDeltaTimeValue = frameTime;
            // Unlike Unity, which caps deltaTime at Time.maximumDeltaTime (a third of a second by
            // default), no cap is applied here, so a long frame passes in full into deltaTime and
            // time.
            deltaTimeValue = frameTime * timeScaleValue;
            timeValue += deltaTimeValue;
            realtimeValue += frameTime;
        }

        internal static void ResetClock()
        {
            timeValue = 0.0;
            realtimeValue = 0.0;
            fixedTimeValue = 0.0;
            deltaTimeValue = 0f;
            unscaledDeltaTimeValue = 0f;
            frameCountValue = 0;
            inFixedStep = false;
            timeScaleValue = 1f;
            fixedDeltaTimeValue = 0.02f;
        }
    }
}
