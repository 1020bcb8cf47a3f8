using Sirenix.OdinInspector;
using UnityEngine;

/// <summary>
/// MonoSingleton for components serialized by Odin: lives across scenes, null once the
/// application quits.
/// </summary>
public class SerializedMonoSingleton<T> : SerializedMonoBehaviour where T : MonoBehaviour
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
                DontDestroyOnLoad(instance.transform.root.gameObject);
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
