// Stand-in for Steamworks.NET's SteamManager script: a self-creating DontDestroyOnLoad object that starts Steam and runs its callbacks each frame.
using Steamworks;
using UnityEngine;

[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour
{
    private static SteamManager instance;

    private bool initialized;

    private static SteamManager Instance
    {
        get
        {
            if (instance == null)
            {
                return new GameObject("SteamManager").AddComponent<SteamManager>();
            }
            return instance;
        }
    }

    public static bool Initialized
    {
        get { return Instance.initialized; }
    }

    protected virtual void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        initialized = SteamAPI.Init();
        if (!initialized)
        {
            Debug.LogError("[Steamworks.NET] SteamAPI.Init() failed: the Steam client is not running.", this);
        }
    }

    protected virtual void OnDestroy()
    {
        if (instance != this)
        {
            return;
        }
        instance = null;
        if (initialized)
        {
            SteamAPI.Shutdown();
        }
    }

    protected virtual void Update()
    {
        if (initialized)
        {
            SteamAPI.RunCallbacks();
        }
    }
}
