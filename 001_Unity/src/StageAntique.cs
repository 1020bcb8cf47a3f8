/*
 * Controls how a stage's antique looks on the stage-select screen according to its clear state.
 * Locked stages are darkened by swapping every renderer to a black material that keeps the
 * original texture. In-progress stages get their original materials back and their meshes handed
 * to the ComputeShaderController. Cleared stages have their Barnacle, Leaf and Clod children
 * destroyed. Initialize must run first to wrap the antique in its own root object under the given
 * parent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class StageAntique : MonoBehaviour
{
    private Renderer[] renderers;
    /// <summary>
    /// Original material per renderer, filled once by the first SetBlack so SetDirty can restore
    /// it.
    /// </summary>
    private Dictionary<Renderer, Material> firstMaterial = new Dictionary<Renderer, Material>();

    AntiqueBase antiqueBase;

    private StageDataSO stageData;
    public StageDataSO StageData => stageData;

    Material blackMat;
    
    private Transform rootTransform;
    public Transform RootTransform => rootTransform;

    private bool isDark = false;

    private void Awake()
    {
        blackMat = Resources.Load<Material>("InactiveMaterial");
        antiqueBase = GetComponent<AntiqueBase>();
        // The antique's own behaviour is switched off while it is only on display here.
        antiqueBase.enabled = false;
    }

    public void Initialize(StageDataSO stageData, Transform objectRoot)
    {
        this.stageData = stageData;

        // The new root takes the antique's position before reparenting, so the antique keeps its
        // place in the world.
        rootTransform = new GameObject(name + " ROOT").transform;
        rootTransform.position = transform.position;

        rootTransform.SetParent(objectRoot);
        transform.SetParent(rootTransform);
    }

    public void Active(ClearState clearState)
    {
        switch (clearState)
        {
            case ClearState.Lock:
                SetBlack();
                break;
            case ClearState.Progress:
                SetDirty();
                break;
            case ClearState.Clear:
                SetClean();
                break;
        }
    }

    public void SetClean()
    {
        var barnacles = GetComponentsInChildren<Barnacle>();
        var leafs = GetComponentsInChildren<Leaf>();
        var clods = GetComponentsInChildren<Clod>();

        foreach (var barnacle in barnacles)
        {
            // Destroy takes effect at the end of the frame, so these objects stay findable until
            // then.
            Destroy(barnacle.gameObject);
        }

        foreach (var leaf in leafs)
        {
            Destroy(leaf.gameObject);
        }

        foreach (var clod in clods)
        {
            Destroy(clod.gameObject);
        }

        isDark = false;
    }

    public void SetDirty()
    {
        // Restores only after a SetBlack, which is also the method that fills renderers and
        // firstMaterial.
        if (isDark)
        {
            foreach (var renderer in renderers)
            {
                renderer.material = firstMaterial[renderer];
            }
        }

        var controller = FindObjectOfType<ComputeShaderController>();
        if (controller && antiqueBase)
        {
            foreach (var mesh in antiqueBase.AntiqueMeshes)
            {
                controller.InitiateAntiqueMesh(mesh);
            }
        }

        isDark = false;
    }

    [ContextMenu("Set Black")]
    public void SetBlack()
    {
        renderers = GetComponentsInChildren<Renderer>();

        isDark = true;

        // Captured only on the first darkening, so a second SetBlack does not record the black
        // materials as originals.
        if (firstMaterial.Count == 0)
        {
            foreach (var renderer in renderers)
            {
                firstMaterial.Add(renderer, renderer.material);
            }
        }

        Dictionary<Texture, Material> materialCatalog = new Dictionary<Texture, Material>();

        foreach (var renderer in renderers)
        {
            Texture texture = null;

            if (renderer.material.HasTexture("_MainTex"))
            {
                texture = renderer.material.GetTexture("_MainTex");
            }

            // When a material has both properties, _ColorLayerMain overrides _MainTex.
            if (renderer.material.HasTexture("_ColorLayerMain"))
            {
                texture = renderer.material.GetTexture("_ColorLayerMain");
            }

            if (texture == null)
            {
                renderer.material = blackMat;
            }
            else
            {
                // One black copy per distinct texture, shared by every renderer using it;
                // renderers without a texture share blackMat itself.
                if (!materialCatalog.ContainsKey(texture))
                {
                    materialCatalog.Add(texture, Instantiate(blackMat));
                    materialCatalog[texture].SetTexture("_MainTex", texture);
                }

                renderer.material = materialCatalog[texture];
            }
        }
    }
}
