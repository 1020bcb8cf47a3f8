/*
 * Shows the first child only while this object's viewport height is within activeMargin of the
 * screen. With a margin of 0.5, the child stays visible for y from -0.5 to 1.5. The object must
 * have at least one child.
 */
using UnityEngine;

public class CreditAntiqueObject : MonoBehaviour
{
    private Camera cam;

    [SerializeField]
    private float activeMargin = 0.5f;

    private void Start()
    {
        cam = Camera.main;
    }

    private void Update()
    {
        var vpos = cam.WorldToViewportPoint(transform.position);
        var image = transform.GetChild(0).gameObject;
        if (vpos.y < -activeMargin || vpos.y > 1 + activeMargin)
        {
            if (image.activeInHierarchy)
            {
                image.SetActive(false);
                return;
            }
        }
        else
        {
            if (!image.activeInHierarchy)
                image.SetActive(true);
        }
    }
}
