/*
 * Makes the object's scale pulse: it grows by 0.1 on every axis each frame until its x scale
 * reaches 20, then shrinks by 0.1 per frame until x reaches 0, and then repeats.
 */
using UnityEngine;

namespace Talroza.SpriteAlphaMask.Showcase
{
    public class DayNightTransition : MonoBehaviour
    {
        bool opening = true;

        void Update()
        {
            if (opening)
            {
                // Steps are per frame, not scaled by time, so a full 0-to-20 swing takes about 200
                // frames at any frame rate.
                if (transform.localScale.x < 20)
                {
                    transform.localScale += new Vector3(0.1f, 0.1f, 0.1f);
                }
                else
                {
                    opening = !opening;
                }
            }
            else
            {
                if (transform.localScale.x > 0f)
                {
                    transform.localScale -= new Vector3(0.1f, 0.1f, 0.1f);
                }
                else
                {
                    opening = !opening;
                }
            }
        }
    }
}
