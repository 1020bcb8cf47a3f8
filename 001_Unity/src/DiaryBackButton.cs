/*
 * Hides its own object at start unless the diary manager is in the antique-start diary state.
 */
using UnityEngine;

public class DiaryBackButton : MonoBehaviour
{
    private void Start()
    {
        if (MonoSingleton<DiaryManager>.Instance.DiaryState != DiaryState.AntiqueStart)
        {
            gameObject.SetActive(false);
        }
    }
}
