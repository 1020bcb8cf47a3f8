/*
 * Runs one-time startup: Steam initialization, then each manager singleton's Init in a fixed
 * order. The static init flag makes later copies of this component do nothing. InitStatic clears
 * the flag at subsystem registration, so a new play session runs the startup again even without a
 * domain reload.
 */
using Localization;
using Steamworks;
using UnityEngine;

public class StartWithIt : MonoBehaviour
{
    private static bool init = false;

    private void Awake()
    {
        if (init)
        {
            return;
        }
        init = true;

        // Manager setup still runs when Steam fails to initialize.
        if (SteamAPI.Init())
        {
            bool steamSuccess = SteamManager.Initialized;
        }

        Debug.developerConsoleVisible = true;

        MonoSingleton<GameManager>.Instance.Init();
        MonoSingleton<AchievementManager>.Instance.Init();
        MonoSingleton<InputManager>.Instance.Init();
        MonoSingleton_Destroy<LocalizationManager>.Instance.Init();
        MonoSingleton_Destroy<DialogueManager>.Instance.Init();
        MonoSingleton<UIManager>.Instance.Init();
        MonoSingleton_Destroy<OnboardingManager>.Instance.Init();
        MonoSingleton<DiaryManager>.Instance.Init();
        SerializedMonoSingleton<AudioManager>.Instance.Init();
        MonoSingleton_Destroy<BlackScreen>.Instance.Init();
    }

    private void OnDestroy()
    {
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        init = false;
    }
}
