// Stand-in for UnityEngine.GameObject.scene: the scene an object lives in (the active scene it was made in, or DontDestroyOnLoad).
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed partial class GameObject
    {
        public Scene scene
        {
            get
            {
                GameObject root = transformComponent.root.ownerObject;
                if (root.isPrefabAsset)
                {
                    return default(Scene);
                }
                if (root.dontDestroyOnLoad)
                {
                    return SceneManager.DontDestroyOnLoadScene;
                }
                if (root.sceneHandle == 0)
                {
                    root.sceneHandle = SceneManager.GetActiveScene().handle;
                }
                return new Scene(root.sceneHandle);
            }
        }
    }
}
