/*
 * Leaf variant that, on detach, releases its Rigidbody to gravity with no constraints. It pushes
 * the leaf away from the first contact point with fallingForce within radius 1.
 */
using UnityEngine;

public class FallingLeaf : Leaf
{
    private Rigidbody rigid;

    [SerializeField] private float fallingForce = 10f;

    protected override void ChildAwake()
    {
        rigid = GetComponent<Rigidbody>();
    }

    protected override void OnDetached(Collision other)
    {
        rigid.isKinematic = false;
        rigid.useGravity = true;
        rigid.constraints = RigidbodyConstraints.None;
        rigid.AddExplosionForce(fallingForce, other.contacts[0].point, 1f);
    }
}
