/*
 * All instances share one static flag and one static callback: each object adds its Active on
 * Start and removes it on OnDestroy, and ChangeActiveInEditor flips the flag and calls every
 * registered Active. InitStatic clears both at SubsystemRegistration so nothing carries over
 * between play sessions.
 */
using UnityEngine;

public class DebugActive : MonoBehaviour
{
    // 패널 활성화 조건
    static bool activeInEditor = false;
    static System.Action activeConditionChanged = null;

    [SerializeField]
    bool alwaysActiveInEditor = false;

    [RuntimeInitializeOnLoadMethodAttribute(UnityEngine.RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        activeInEditor = false;
        activeConditionChanged = null;
    }

    void Start()
    {
        activeConditionChanged += Active;

        Active();
    }

    void Active()
    {
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        activeConditionChanged -= Active;
    }

    public static void ChangeActiveInEditor()
    {
        activeInEditor = !activeInEditor;
        activeConditionChanged?.Invoke();
    }
}
