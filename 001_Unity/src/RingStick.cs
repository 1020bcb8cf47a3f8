/*
 * After a random delay drawn from preDelay, plays the ring animation over and over, with a random
 * gap drawn from minMaxRandomTime between plays, until StopAnimation is called. In both ranges x
 * is the lower bound and y the upper.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RingStick : MonoBehaviour
{
    Animation animation;
    [SerializeField] Vector2 preDelay;
    [SerializeField] Vector2 minMaxRandomTime;
    readonly string animationName = "Anim_Antique_MusicBox_RingStickActivate";

    void Start()
    {
        animation = GetComponent<Animation>();
    }

    public void StartAnimation()
    {
        // Each call starts another loop; StopAnimation stops all of them together.
        StartCoroutine(AnimCoroutine());
    }

    IEnumerator AnimCoroutine()
    {
        var delay = Random.Range(preDelay.x, preDelay.y);
        yield return new WaitForSeconds(delay);
        while (true)
        {
            animation.Play(animationName);
            var delay2 = Random.Range(minMaxRandomTime.x, minMaxRandomTime.y);
            yield return new WaitForSeconds(delay2);
        }

    }
    public void StopAnimation()
    {
        StopAllCoroutines();
    }

}
