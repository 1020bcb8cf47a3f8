/*
 * Keeps a jointed mushroom cap on a flat plane: each LateUpdate pins local y to fixedLocalY,
 * clamps x and z to within maxDistXZ, and points the cap's up axis away from the pivot.
 */
using UnityEngine;
using UnityEngine.Profiling;

public class MushroomJoint : MonoBehaviour
{
    [SerializeField] private bool forceBack;
    [SerializeField] private float fixedLocalY = 0.067f;
    [SerializeField] private float maxDistXZ = 0.067f;
    [SerializeField] private float lerpValue = 100;
    
    [SerializeField] private SpringJoint joint;
    [SerializeField] private Rigidbody pivot;

    private void LateUpdate()
    {
        var localPos = transform.localPosition;
        localPos.y = fixedLocalY;
        localPos.x = Mathf.Clamp(localPos.x, -maxDistXZ, maxDistXZ);
        localPos.z = Mathf.Clamp(localPos.z, -maxDistXZ, maxDistXZ);
        transform.localPosition = localPos;
        // Aiming is done after clamping, so it uses the corrected position.
        transform.up = transform.position - pivot.transform.position;


        if (forceBack)
        {
            // The Lerp factor clamps at 1: lerpValue 100 at 60 fps gives about 1.67, so the cap
            // snaps straight back.
            transform.localPosition = Vector3.Lerp(transform.localPosition, Vector3.up * fixedLocalY, Time.deltaTime * lerpValue);
        }
    }
}
