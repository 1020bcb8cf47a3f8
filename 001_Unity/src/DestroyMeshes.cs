/*
 * When this object collides with an object tagged Barnacle that has a Leaf, it asks that leaf to
 * detach using this collision.
 */
using UnityEngine;

public class DestroyMeshes : MonoBehaviour
{
    const string MESH_TAG = "Barnacle";

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag(MESH_TAG))
        {
            var leaf = other.gameObject.GetComponent<Leaf>();
            if (leaf != null)
            {
                leaf?.DetachLeaf(other);
            }
        }
    }
}
