/*
 * Spawns the selected antique in Awake, falling back to firstAntique when nothing is selected,
 * then raises the clean-start events in Start.
 */
using UnityEngine;

public class AntiqueGenerator : MonoBehaviour {
	[SerializeField]
	private float objectHeight = 12f;

	[SerializeField]
	private float objectScale = 1f;

	[SerializeField]
	private AntiqueData firstAntique;
	public AntiqueData FirstAntique { get => firstAntique; set => firstAntique = value; }

	void Awake()
	{
		if (GameManager.Instance.SelectedAntique == null)
		{
			Generate(firstAntique);
			GameManager.Instance.SelectedAntique = firstAntique;
			return ;
		}

		Generate(GameManager.Instance.SelectedAntique);
	}

	private void Start()
	{
		EventManager<AntiqueData>.TriggerEvent(EventName.OnStartClean, GameManager.Instance.SelectedAntique);
		EventManager.TriggerEvent(EventName.OnStartClean);	
	}

	private void Generate(AntiqueData data)
	{
		// Places the antique along the camera's direction from the origin, e.g. camera at
		// (0,0,-10), height 12, firstPosY 0 gives (0,0,-12).
		var position = Camera.main.transform.position.normalized * (objectHeight + data.firstPosY);
		var rotation = data.antiqueTargetRotation;
		var antique = Instantiate(data.antiquePrefab, position, rotation);
		antique.transform.localScale = Vector3.one * objectScale;
		GameManager.Instance.CurrentAntique = antique;
	}
}
