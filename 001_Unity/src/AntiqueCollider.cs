/*
 * Keeps this collider locked to a target transform: Start parents it to target and records its
 * local pose, and Update restores that pose every frame. CleanManager's mouse enter and exit
 * events switch the object on and off. With forceFollowing set, the name gets FORCE_FOLLOWING_STR
 * appended.
 */
using UnityEngine;

public class AntiqueCollider : MonoBehaviour
{
    [SerializeField]
    private Transform target;

    private Vector3 firstLocalPosition;
    private Quaternion firstLocalRotation;
    
    [SerializeField]
    private bool forceFollowing = false;
    public const string FORCE_FOLLOWING_STR = "_WILD_CARD_COLLIDER";

    void Start()
    {
        if (target != null) transform.SetParent(target);

        // Recorded after reparenting, so the pose stored here is relative to target rather than to
        // the old parent.
        firstLocalPosition = transform.localPosition;
        firstLocalRotation = transform.localRotation;

        if (forceFollowing)
        {
            gameObject.name += FORCE_FOLLOWING_STR;
        }

        CleanManager.Instance.OnMouseEnterObject += OnMouseEnterObject;
        CleanManager.Instance.OnMouseExitObject += OnMouseExitObject;
    }

    void Update()
    {
        transform.localPosition = firstLocalPosition;
        transform.localRotation = firstLocalRotation;
    }

    private void OnMouseEnterObject(RaycastHit hitInfo)
    {
        gameObject.SetActive(true);
    }

    private void OnMouseExitObject(RaycastHit hitInfo)
    {
        gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        // Unsubscribes only while the singleton still exists.
        if (MonoSingleton<CleanManager>.Instance)
        {
            MonoSingleton<CleanManager>.Instance.OnMouseEnterObject -= OnMouseEnterObject;
            MonoSingleton<CleanManager>.Instance.OnMouseExitObject -= OnMouseExitObject;
        }
    }
}
