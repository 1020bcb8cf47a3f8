/*
 * Leaves to a menu scene when the attached TitleButton is released. It first pops all UI pages,
 * then changes scene inside a black-screen blink callback. Scenes whose name contains MainScene,
 * DiaryScene or EndingScene go to ChapterScene; any other goes to StartScene.
 */
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(TitleButton))]
public class MainMenuButton : MonoBehaviour
{
    private readonly string[] TO_CHAPTER_LIST = new string[]
    {
        "MainScene",
        "DiaryScene",
        "EndingScene"
    };
    
    void Start()
    {
        GetComponent<TitleButton>().OnMouseUp.AddListener(OnClicked);
    }

    private void OnClicked()
    {
        void Change(SceneType sceneType)
        {
            BlackScreen.Instance.Blink(1f, 0.1f, () =>
            {
                MySceneManager.Instance.ChangeScene(sceneType);
            });
        }
        
        var curScene = MySceneManager.Instance.CurrentScene;

        var toChapter = false;
        
        foreach (var to in TO_CHAPTER_LIST)
        {
            // The match is a substring test on the enum name, so any scene whose name contains one
            // of the entries counts.
            if (curScene.ToString().Contains(to))
            {
                toChapter = true;
                break;
            }
        }
        
        UIManager.Instance.PopAll();
        
        if (toChapter)
        {
            Change(SceneType.ChapterScene);
        }
        else
        {
            Change(SceneType.StartScene);
        }
    }
}
