/*
 * Moves the object in the XY plane from the Horizontal and Vertical input axes, and sets the
 * Animator's running flag while either axis is nonzero.
 */
using UnityEngine;

namespace Talroza.SpriteAlphaMask.Showcase
{
    public class PlayerController : MonoBehaviour
    {

        void Update()
        {
            if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
            {
                // Scaling by deltaTime times 60 gives 60 units per second at full axis, about one
                // unit per frame at 60 fps.
                var h = Input.GetAxis("Horizontal") * Time.deltaTime * 60;
                var v = Input.GetAxis("Vertical") * Time.deltaTime * 60;
                transform.position += new Vector3(h, v, 0);
                GetComponent<Animator>().SetBool("running", true);
            }
            else
            {
                GetComponent<Animator>().SetBool("running", false);
            }
        }
    }
}
