using UnityEngine;

/// <summary>
/// A gauge needle: turns about its local Z axis from minAngle at 0 to maxAngle at 1, easing toward
/// the last target it was given.
/// </summary>
public class AngleLerp : MonoBehaviour
{
    [SerializeField] private float minAngle;
    [SerializeField] private float maxAngle = 180f;
    [SerializeField] private float lerpSpeed = 10f;

    private Quaternion firstRotation;
    private float target;
    private float current;

    private void Awake()
    {
        firstRotation = transform.localRotation;
    }

    /// <param name="value">0 to 1.</param>
    public void SetTarget(float value)
    {
        target = value;
    }

    private void Update()
    {
        current = Mathf.Lerp(current, target, lerpSpeed * Time.deltaTime);
        transform.localRotation = firstRotation * Quaternion.AngleAxis(Mathf.Lerp(minAngle, maxAngle, current), Vector3.forward);
    }
}
