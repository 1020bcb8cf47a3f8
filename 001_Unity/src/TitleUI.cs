using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The title screen; its intro plays the first time the title is shown in a session.
/// </summary>
public class TitleUI : MonoBehaviour
{
    private static bool shown = false;

    [SerializeField] private UnityEvent onShowIntro;

    private void Start()
    {
        if (!shown)
        {
            shown = true;
            onShowIntro?.Invoke();
        }
    }

    /// <summary>
    /// Lets the intro play again the next time the title is shown.
    /// </summary>
    public static void ResetShow()
    {
        shown = false;
    }
}
