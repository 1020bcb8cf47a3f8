/*
 * Sits on an antique prefab and counts the Barnacle components in its hierarchy, decrementing the
 * count each time one reports removal. Start indexes every part GameObject so a hit object can be
 * mapped back to its part or mesh, and RemoveChild drops entries from that index. When the
 * game-clear event fires, the antique is reparented under a new pivot that is tweened using the
 * selected AntiqueData, and the serialized clear event is invoked.
 */
using System.Collections.Generic;
using System.Linq;

using DG.Tweening;

using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 골동품 프리팹에 붙일 스크립트
/// </summary>
public class AntiqueBase : MonoBehaviour
{
	[SerializeField]
	protected List<AntiqueMesh> meshList;
	public List<AntiqueMesh> AntiqueMeshes => meshList;
	/// <summary>
	/// Builds a new list on every access, joining each mesh's renderers in meshList order.
	/// </summary>
	public List<MeshRenderer> Renderers
	{
		get
		{
			var renderers = new List<MeshRenderer>();

			for (int i = 0; i < meshList.Count; i++)
				renderers.AddRange(meshList[i].MeshRenderers);

			return renderers;
		}
	}

	private int maxBarnacle;
	public int MaxBarnacle => maxBarnacle;
	private int curBarnacle;
	public int CurBarnacle => curBarnacle;

	[SerializeField]
	private UnityEvent onGameClear;

	private void Awake()
	{
		// Paired with StopListening in OnDestroy so a destroyed antique no longer receives the
		// clear event.
		EventManager.StartListening(EventName.OnGameClear, Clear);

		// 자신과 자식 오브젝트에서 삿갓조개(Barnacle) 스크립트를 찾는다.
		var barnacle = GetComponentsInChildren<Barnacle>();
		foreach (var b in barnacle)
		{
			// 삿갓조개를 제거할 때마다 몇 개 남았는지 체크하기 위해 제거될 때 실행되는 델리게이트에 함수 추가
			b.OnBarnacleRemoved += OnRemoveBarnacle;
		}
		maxBarnacle = barnacle.Length;
		curBarnacle = maxBarnacle;
	}

	// 골동품 파트 오브젝트 -> AntiqueMesh_Part
	Dictionary<GameObject, AntiqueMesh_Part> partDict = new Dictionary<GameObject, AntiqueMesh_Part>();

	private Vector3 firstPos;
	private void Start()
	{
		// 모든 골동품 파트를 오브젝트 기준으로 딕셔너리에 등록
		foreach (var mesh in meshList)
		{
			foreach (var part in mesh.Parts)
			{
				// Dictionary.Add throws if the same part GameObject appears in more than one mesh.
				partDict.Add(part.gameObject, part);
			}
		}

		firstPos = transform.position;

		OnStart();
	}

	protected virtual void OnStart()
	{ }

	private void Clear()
	{
		var camPos = Camera.main.transform.position;
		Transform parent = new GameObject("antique pivot").transform;
		var dir = camPos - transform.position;
		parent.SetPositionAndRotation(transform.position, transform.rotation);
		// SetParent keeps the world pose by default, so tweening the pivot moves, rotates and
		// scales the antique about its current position.
		transform.SetParent(parent);

		// Scale finishes after 1 s, rotation after 2 s, and the return to firstPos after 3 s.
		parent.DOMove(firstPos, 3f);

		var data = GameManager.Instance.SelectedAntique;
		parent.DOLocalRotateQuaternion(data.antiqueTargetRotation, 2f);
		parent.DOScale(data.antiqueClearScale, 1f);

		onGameClear?.Invoke();
	}

	public AntiqueMesh GetAntiqueMesh(GameObject obj)
	{
		if (!partDict.ContainsKey(obj))
			return null;

		return partDict[obj].AntiqueMesh;
	}

	public AntiqueMesh_Part GetAntiqueMeshPart(GameObject obj)
	{
		if (partDict.ContainsKey(obj))
			return partDict[obj];

		return null;
	}

	private void OnRemoveBarnacle()
	{
		curBarnacle--;
	}

	public void RemoveChild(MeshRenderer renderer)
	{
		partDict.Remove(renderer.gameObject);
	}

	public List<AntiqueMaterialType> GetAllMaterials()
	{
		var list = new List<AntiqueMaterialType>();
		foreach (var mesh in meshList)
		{
			foreach (var data in mesh.MaterialTexDict.Values)
			{
				list.Add(data);
			}
		}

		return list.Distinct().ToList();
	}

	private void OnDestroy()
	{
		EventManager.StopListening(EventName.OnGameClear, Clear);
		// 파괴 예정인 오브젝트에 부모가 있으면?
		if (transform.parent != null)
			// 부모 오브젝트에 있는 트윈 전부 끊기
			transform.parent.DOKill();
	}
}
