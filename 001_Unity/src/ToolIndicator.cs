/*
 * Builds a flat, tinted copy of chosen tool meshes. Start clones each source renderer under this
 * object with the indicator material, hides the object and squashes it to 1% height. Active later
 * shows it and fades every copy in from transparent to indicatorColor.
 */
using DG.Tweening;
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class ToolIndicator : MonoBehaviour
{
    [SerializeField] private Renderer[] copiedRenderers;
    [SerializeField] private Material indicatorMaterial;
    [SerializeField] private Color indicatorColor;
    [SerializeField] private float activeDuration;

    private List<Renderer> indicators = new List<Renderer>();

    void Start()
    {
        GenerateIndicator();

        Inactive();

        transform.localScale = new Vector3(1f, 0.01f, 1f);
    }

    private void GenerateIndicator()
    {
        foreach (Renderer renderer in copiedRenderers)
        {
            MeshRenderer copyRenderer = null;
            if (renderer is MeshRenderer meshRenderer)
            {
                // Instantiate clones the whole GameObject with its children, so every child
                // transform except the copy's own root is destroyed below, leaving only the mesh
                // itself.
                copyRenderer = Instantiate(meshRenderer);
                Transform[] childTrmArr = copyRenderer.GetComponentsInChildren<Transform>();

                for (int i = 0; i < childTrmArr.Length; i++)
                {
                    if (copyRenderer.transform != childTrmArr[i])
                    {
                        Destroy(childTrmArr[i].gameObject);
                    }
                }
            }
            else if (renderer is SkinnedMeshRenderer skinnedMeshRenderer)
            {
                // A skinned mesh is copied as a plain MeshRenderer on its sharedMesh, so the
                // indicator shows the mesh without bone deformation.
                copyRenderer = new GameObject("Indicator").AddComponent<MeshRenderer>();
                MeshFilter filter = copyRenderer.AddComponent<MeshFilter>();
                filter.sharedMesh = skinnedMeshRenderer.sharedMesh;
            }

            copyRenderer.transform.SetParent(transform);
            // World position and rotation are copied after parenting so the copy lines up with its
            // source, while scale is copied as a local value.
            copyRenderer.transform.position = renderer.transform.position;
            copyRenderer.transform.rotation = renderer.transform.rotation;
            copyRenderer.transform.localScale = renderer.transform.localScale;

            copyRenderer.material = indicatorMaterial;
            copyRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;

            indicators.Add(copyRenderer);
        }
    }

    public void Active()
    {
        gameObject.SetActive(true);

        foreach (Renderer renderer in indicators)
        {
            renderer.material.color = new Color(1f, 1f, 1f, 0f);

            // Killing running tweens on the material lets a repeated Active restart the fade from
            // alpha zero.
            renderer.material.DOKill();
            renderer.material.DOColor(indicatorColor, activeDuration);
        }
    }

    public void Inactive()
    {
        gameObject.SetActive(false);
    }
}
