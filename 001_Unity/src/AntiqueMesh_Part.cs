/*
 * Caches its MeshRenderer in Awake and keeps the AntiqueMesh passed to Initialize, which stays
 * null until that call.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class AntiqueMesh_Part : SerializedMonoBehaviour
{
    private MeshRenderer meshRenderer;

    public MeshRenderer MeshRenderer => meshRenderer;

    private AntiqueMesh antiqueMesh;

    public AntiqueMesh AntiqueMesh => antiqueMesh;

    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
    }

    public void Initialize(AntiqueMesh antiqueMesh)
    {
        this.antiqueMesh = antiqueMesh;
    }
}
