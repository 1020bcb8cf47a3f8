// Stand-in for UnityEngine.Screen: the game window's size and full-screen mode on a fixed stand-in monitor.
namespace UnityEngine
{
    public static class Screen
    {
        private const int DefaultWidth = 1920;
        private const int DefaultHeight = 1080;

        // The stand-in monitor: its desktop mode and the modes it offers (16:9 and 16:10), in ascending order.
        private static readonly Resolution desktop = new Resolution(2560, 1440, 60);
        private static readonly Resolution[] monitorModes =
        {
            new Resolution(1280, 720, 60),
            new Resolution(1280, 800, 60),
            new Resolution(1440, 900, 60),
            new Resolution(1600, 900, 60),
            new Resolution(1680, 1050, 60),
            new Resolution(1920, 1080, 60),
            new Resolution(1920, 1080, 144),
            new Resolution(1920, 1200, 60),
            new Resolution(2560, 1440, 60),
            new Resolution(2560, 1440, 144)
        };

        private static int refreshRate = 60;

        /// <summary>
        /// The window size starts at a fixed 1920x1080 in this stub instead of the size of a real
        /// game window.
        /// </summary>
        public static int width { get; private set; } = DefaultWidth;

        public static int height { get; private set; } = DefaultHeight;

        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;

        public static bool fullScreen
        {
            get { return fullScreenMode != FullScreenMode.Windowed; }
            set { fullScreenMode = value ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed; }
        }

        // In a window: the desktop's mode; full screen: the game's own mode.
        public static Resolution currentResolution
        {
            get { return fullScreen ? new Resolution(width, height, refreshRate) : desktop; }
        }

        public static Resolution[] resolutions
        {
            get { return (Resolution[])monitorModes.Clone(); }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            SetResolution(width, height, fullscreen ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed, 0);
        }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            SetResolution(width, height, fullscreen ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed, preferredRefreshRate);
        }

        public static void SetResolution(int width, int height, FullScreenMode fullscreenMode)
        {
            SetResolution(width, height, fullscreenMode, 0);
        }

        // Applied at once (Unity applies it at the end of the frame).
        public static void SetResolution(int width, int height, FullScreenMode fullscreenMode, int preferredRefreshRate)
        {
            if (width <= 0 || height <= 0)
            {
                return;
            }
            Screen.width = width;
            Screen.height = height;
            fullScreenMode = fullscreenMode;
            refreshRate = preferredRefreshRate > 0 ? preferredRefreshRate : 60;
        }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void ResetOnBoot()
        {
            SetResolution(DefaultWidth, DefaultHeight, FullScreenMode.FullScreenWindow, 60);
        }
    }
}
