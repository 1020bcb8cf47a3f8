using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Singleton that belongs to its scene: Instance finds the scene's object, or creates one, and it
/// goes with the scene; while that scene is torn down, Instance is null. Once the application
/// quits, Instance is null.
/// </summary>
public class MonoSingleton_Destroy<T> : MonoBehaviour where T : MonoBehaviour
{
    protected static T instance;
    protected static bool shuttingDown = false;
    private static Scene scene;

    public static T Instance
    {
        get
        {
            if (shuttingDown)
            {
                return null;
            }
            if (instance == null)
            {
                T found = FindObjectOfType<T>();
                if (found == null)
                {
                    // The object went with the active scene, which is being torn down: none is made for it.
                    if (!ReferenceEquals(instance, null) && scene == SceneManager.GetActiveScene())
                    {
                        return null;
                    }
                    found = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                instance = found;
                scene = found.gameObject.scene;
            }
            return instance;
        }
    }

    /// <summary>
    /// Called once per session from StartWithIt; reaching Instance has created the object.
    /// </summary>
    public virtual void Init()
    {
    }

    private void OnApplicationQuit()
    {
        shuttingDown = true;
    }
}
