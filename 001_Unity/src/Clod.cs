/*
 * Represents a destructible object that takes integer damage and bends blend shape 0 of its
 * skinned mesh further as hp falls. At zero hp it sets blend shape 1 to full, hides the main
 * object and releases the physics pieces with an explosion force. It then destroys itself five
 * seconds later. Start resets hp to maxHp and holds the pieces kinematic until the explosion.
 */
using UnityEngine;
using UnityEngine.Events;

public class Clod : MonoBehaviour
{
    [SerializeField] private int maxHp;
    [SerializeField] private float explosionForce = 1f;

    [SerializeField] private int hp;

    [SerializeField] private SkinnedMeshRenderer meshRenderer;

    [SerializeField] UnityEvent onHit;

    [SerializeField] private GameObject main;
    [SerializeField] Rigidbody[] pieces;

    private bool isDie;

    private void Start()
    {
        hp = maxHp;
        
        foreach (var rigidbody in pieces)
        {
            rigidbody.isKinematic = true;
        }
    }

    public void Damaged(int damage)
    {
        if (isDie)
            return;
        
        hp -= damage;
        onHit?.Invoke();
        if (meshRenderer)
        {
            // Weight runs from 0 at full hp to 100 at hp 1, e.g. maxHp 5, hp 3 gives (2/4)*100 =
            // 50.
            meshRenderer.SetBlendShapeWeight( 0, (maxHp - hp)/(float)(maxHp - 1) * 100f);
        }

        if (hp <= 0)
        {
            Die();
        }
    }

    private void Die()
    {
        if (isDie)
            return;
        
        isDie = true;

        if (meshRenderer)
        {
            meshRenderer?.SetBlendShapeWeight(1, 100f);
        }
        
        Explosion();
    }

    private void Explosion()
    {
        main?.gameObject.SetActive(false);
        
        foreach (var rigidbody in pieces)
        {
            // Layer 0 is Unity's Default layer.
            rigidbody.gameObject.layer = 0;
            rigidbody.gameObject.SetActive(true);
            rigidbody.isKinematic = false;
            // The pieces are pushed outward from this object's centre within a radius of 0.4.
            rigidbody.AddExplosionForce(explosionForce, transform.position, 0.4f);
        }
        
        Destroy(gameObject, 5f);
    }
}
