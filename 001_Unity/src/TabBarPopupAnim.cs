/*
 * Activates the Animation object, plays unlockClip by name, and hides the object again after the
 * clip's length. It does this when PlayUnlockAnimation is called, not in response to an event.
 */
using UnityEngine;

public class TabBarPopupAnim : MonoBehaviour
{
    [SerializeField]
    private Animation unlockAnimation;
    [SerializeField]
    private AnimationClip unlockClip;

    public void PlayUnlockAnimation()
    {
        unlockAnimation?.gameObject.SetActive(true);
        // Play looks the clip up by name, so unlockClip has to be in unlockAnimation's clip list.
        unlockAnimation?.Play(unlockClip.name);
        StartCoroutine(C_Delay());
    }
    
    private System.Collections.IEnumerator C_Delay()
    {
        yield return new WaitForSeconds(unlockClip.length);

        unlockAnimation?.gameObject.SetActive(false);
    }
}
