/*
 * Loads scenes by the SceneType's name, raising OnSceneChangeStart before each load and
 * OnSceneChangeComplete whenever Unity reports a loaded scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Changes scenes by SceneType and tells the game before and after each change.
/// </summary>
public class MySceneManager : MonoSingleton<MySceneManager>
{
    [SerializeField] private SceneType[] chapterScenes = { SceneType.MainScene_Day };

    private SceneType currentScene;

    public SceneType CurrentScene => currentScene;

    private void Awake()
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    /// <summary>
    /// The cleaning scene a chapter is played in.
    /// </summary>
    public SceneType GetChapterScene(int chapter)
    {
        // Out-of-range chapters are clamped: with the default single entry, chapter 3 and chapter
        // -1 both give MainScene_Day.
        return chapterScenes[Mathf.Clamp(chapter, 0, chapterScenes.Length - 1)];
    }

    public void ChangeScene(SceneType scene)
    {
        EventManager.TriggerEvent(EventName.OnSceneChangeStart);
        // Raised twice, plain and with the target scene, for listeners of either kind.
        EventManager<SceneType>.TriggerEvent(EventName.OnSceneChangeStart, scene);

        currentScene = scene;
        SceneManager.LoadScene(scene.ToString());
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // Fires on every scene load, including ones not started through ChangeScene.
        EventManager.TriggerEvent(EventName.OnSceneChangeComplete);
    }

    private void OnDestroy()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        shuttingDown = false;
    }
}
