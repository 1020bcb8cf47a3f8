using UnityEngine;

/// <summary>
/// Singleton that belongs to its scene: Instance finds the scene's object, or creates one, and it
/// goes with the scene. Once the application quits, Instance is null.
/// </summary>
public class MonoSingleton_Destroy<T> : MonoBehaviour where T : MonoBehaviour
{
    protected static T instance;
    protected static bool shuttingDown = false;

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
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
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
