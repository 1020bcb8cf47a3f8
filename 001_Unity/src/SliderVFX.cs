/*
 * Watches a slider pivot's local Z each frame and plays a particle effect plus onImpact whenever
 * it arrives at either end. The position is divided by maxZ. Exactly 0 counts as Min, exactly 1
 * counts as Max, and any other value counts as None. Effects fire only on a change of state, so
 * holding at an end fires once.
 */
using UnityEngine;

public class SliderVFX : MonoBehaviour
{
    private enum SliderState
    {
        None,
        Min,
        Max,
        Count
    }

    [SerializeField]
    private float minZ;
    [SerializeField]
    private float maxZ;
    [SerializeField]
    private Transform sliderPivot;

    private SliderState state;

    [SerializeField]
    private ParticleSystem minParticle;
    [SerializeField]
    private ParticleSystem maxParticle;


    [SerializeField]
    private UnityEngine.Events.UnityEvent onImpact;

    private void Start()
    {
        // Starting in Min keeps a slider that rests at zero from firing on the first frame.
        state = SliderState.Min;
    }

    void Update()
    {
        // For example, a z of 0.25 with maxZ 0.5 gives t = 0.5, which counts as None.
        float t = sliderPivot.localPosition.z / maxZ;
        
        // Only exact end values count, so a t of 0.999 stays None.
        if(t == 0)
        {
            if(state != SliderState.Min)
                ChangeState(SliderState.Min);
        }
        else if(t == 1)
        {
            if (state != SliderState.Max)
                ChangeState(SliderState.Max);
        }
        else
        {
            if (state != SliderState.None)
                ChangeState(SliderState.None);
        }

    }

    /// <summary>
    /// Entering None only records the state without firing anything, so leaving an end is silent.
    /// </summary>
    void ChangeState(SliderState state)
    {
        this.state = state;

        if (state ==SliderState.Min)
        {
            minParticle?.Play();
            onImpact?.Invoke();
        }
        else if(state == SliderState.Max)
        {
            maxParticle?.Play();
            onImpact?.Invoke();
        }
    }
}
