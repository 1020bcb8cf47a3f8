/*
 * Clears saved data, pops all UI, blinks the screen with ChangeToStartScene as the callback, and
 * raises OnResetUserData.
 */
using UnityEngine;

public class ResetData : MonoBehaviour
{
    public void ResetAllData()
    {
        SaveSystem.ResetData();
        MonoSingleton<UIManager>.Instance.PopAll();
        BlackScreen.Instance.Blink(1, 0.2f, ChangeToStartScene);
        EventManager.TriggerEvent(EventName.OnResetUserData);
    }

    void ChangeToStartScene()
    {
        MonoSingleton<MySceneManager>.Instance.ChangeScene(SceneType.StartScene);
    }
}
