/*
 * Sets the shine particles' shape radius to the selected tool's shineVFXRadius on each
 * OnToolSelected event.
 */
using UnityEngine;
using static UnityEngine.ParticleSystem;

public class ShineVFX : MonoBehaviour
{
	private ParticleSystem ps = null;
	private void Awake()
	{
		ps = GetComponent<ParticleSystem>();
		EventManager<ToolDataSO>.StartListening(EventName.OnToolSelected, ChangeRadius);
	}

	private void ChangeRadius(ToolDataSO data)
	{
		// The module copy still writes through to the particle system.
		ShapeModule shape = ps.shape;
		shape.radius = data.shineVFXRadius;
	}

	private void OnDestroy()
	{
		EventManager<ToolDataSO>.StopListening(EventName.OnToolSelected, ChangeRadius);
	}
}
