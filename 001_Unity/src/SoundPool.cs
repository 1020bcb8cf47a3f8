using POP.Sound;
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Pool;
using Object = UnityEngine.Object;

public static class SoundPool
{
    private const string POOL_HASH = "SOUND_POOL_HASH";

	private static int PoolHash => POOL_HASH.GetHashCode();

    private static Transform poolRoot;
    public static Transform PoolRoot => poolRoot;

    /// <summary>
    /// 풀 세팅을 위해 초기에 호출되어야 하는 함수.
    /// </summary>
    public static void CreatePool()
    {
        if (poolRoot != null)
            return;

        poolRoot = new GameObject("Sound Pool Root").transform;
        Object.DontDestroyOnLoad(poolRoot);

        //풀을 초기화해줍니다.
        PoolManager<AudioPlayer>.Init();
        //오토 릴리즈를 위한 풀을 추가합니다.
        PoolManager<AudioPlayer>.AddObjectPool
            (PoolHash,
            Create,
            OnGet,
            OnRelease,
            OnDestroyed,
            true,
            10,
            10000);
    }

    /// <summary>
    /// 오디오 플레이어 생성 함수 
    /// </summary>
    /// <returns>생성된 오디오 플레이어입니다.</returns>
    private static AudioPlayer Create() 
    {
        AudioPlayer player = new GameObject().AddComponent<AudioPlayer>();

        player.transform.SetParent(poolRoot);

		// Every player reports its play and release to the AudioManager, so the manager must exist
		// before the first player is created.
		player.OnPlay += SerializedMonoSingleton<AudioManager>.Instance.OnPlayEvent;
		player.OnReleased += SerializedMonoSingleton<AudioManager>.Instance.OnPlayPreventedByIdEvent;

		return player;
    }

    private static void OnGet(AudioPlayer audioPlayer) 
    {
        audioPlayer.OnGet();
    }

    private static void OnRelease(AudioPlayer audioPlayer)
    {
        audioPlayer.OnRelease();
        // A released player is parented back under the root, so it is no longer destroyed along
        // with the target it was attached to.
        audioPlayer.transform.SetParent(poolRoot);
    }

    private static void OnDestroyed(AudioPlayer audioSource) { }

    /// <summary>
    /// 오디오 플레이어를 가져오는 함수
    /// </summary>
    /// <returns>오디오 플레이어</returns>
    public static AudioPlayer Get() 
    {
        return PoolManager<AudioPlayer>.Get(PoolHash);
    }

    /// <summary>
    /// 오디오 플레이어를 다시 풀에 넣는 함수
    /// </summary>
    public static void Release(AudioPlayer audio) 
    {   
        PoolManager<AudioPlayer>.Release(PoolHash, audio);
    }

}
