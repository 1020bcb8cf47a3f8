// Stand-in for UnityEngine.SceneManagement.Scene: a handle to a scene the stand-in SceneManager has loaded.
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Carries only a handle, name and build index in this stub; Unity's Scene also has path,
    /// isLoaded, rootCount and GetRootGameObjects.
    /// </summary>
    public struct Scene
    {
        private readonly int handleValue;

        internal Scene(int handle)
        {
            handleValue = handle;
        }

        public int handle
        {
            get { return handleValue; }
        }

        public string name
        {
            get
            {
                SceneManager.SceneInfo info = SceneManager.Info(handleValue);
                return info != null ? info.name : null;
            }
        }

        public int buildIndex
        {
            get
            {
                SceneManager.SceneInfo info = SceneManager.Info(handleValue);
                return info != null ? info.buildIndex : -1;
            }
        }

        public bool IsValid()
        {
            return SceneManager.Info(handleValue) != null;
        }

        public static bool operator ==(Scene lhs, Scene rhs)
        {
            return lhs.handleValue == rhs.handleValue;
        }

        public static bool operator !=(Scene lhs, Scene rhs)
        {
            return lhs.handleValue != rhs.handleValue;
        }

        public override bool Equals(object other)
        {
            return other is Scene scene && scene.handleValue == handleValue;
        }

        public override int GetHashCode()
        {
            return handleValue;
        }
    }
}
