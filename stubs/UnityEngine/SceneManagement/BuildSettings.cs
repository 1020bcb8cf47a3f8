// Stand-in-only (not a Unity API): the build's scene list, which maps a build index to a scene name for SceneManager.
using System.Collections.Generic;

namespace UnityStandIn
{
    public static class BuildSettings
    {
        private static List<string> scenes = new List<string>();

        // Scene names (or paths) in build order: the index is the build index. Empty by default; a test or the host fills it.
        public static List<string> Scenes
        {
            get { return scenes; }
            set { scenes = value ?? new List<string>(); }
        }
    }
}
