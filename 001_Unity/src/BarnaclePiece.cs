/*
 * One breakable chunk of a barnacle, held by a Rigidbody until StartFalling unparents it, switches
 * on gravity and free motion, and throws it with an impulse. The piece then announces its removal
 * and fades its skinned mesh along alphaCurve over lifetime seconds before destroying itself.
 * Detach clears its tag so tag checks for "Barnacle" no longer match it.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class BarnaclePiece : MonoBehaviour
{
    private Rigidbody rigid;

    private bool falling;

    public Rigidbody Rigid => rigid;
    public bool Falling => falling;

    private SelectEffect selectEffect;

    public System.Action<BarnaclePiece> OnRemoved
    {
        get;
        set;
    }

    private MeshRenderer renderer;
    public MeshRenderer Renderer => renderer;

    [Space]
    [SerializeField] private SkinnedMeshRenderer barnacleMeshRenderer;
    [SerializeField] private AnimationCurve alphaCurve;
    [SerializeField] private float lifetime;

    private void Awake()
    {
        rigid = GetComponent<Rigidbody>();
        renderer = GetComponent<MeshRenderer>();
        selectEffect = GetComponentInChildren<SelectEffect>();
    }

    public void StartFalling(Vector3 toolDir, float maxHeight, float force, float forceRandomRange)
    {
        if (falling)
        {
            return;
        }

        this.Deselect();
        falling = true;
        transform.SetParent(null);
        rigid.useGravity = true;
        rigid.isKinematic = false;
        rigid.constraints = RigidbodyConstraints.None;

        // The tool's screen-style y is moved into z and replaced by a random lift. For example,
        // (0.5, 0.8, 0) with a lift of 1 becomes (0.5, 1, 0.8).
        toolDir.z = toolDir.y;
        toolDir.y = Random.Range(0, maxHeight);

        // The direction is normalized, so only the random strength matters: force 1000 with range
        // 50 gives an impulse between 950 and 1050.
        rigid.AddForce(toolDir.normalized * Random.Range(force-forceRandomRange, force+forceRandomRange), ForceMode.Impulse);
        Removed();
    }

    public void Detach()
    {
        gameObject.tag = "Untagged";
    }
    
    public void SetMeshAlpha(float alpha)
    {
        if (!barnacleMeshRenderer)
        {
            return;
        }
        
        // Reads the existing block first so other per-renderer overrides survive, then writes only
        // _OverrideAlpha.
        var block = new MaterialPropertyBlock();
        barnacleMeshRenderer.GetPropertyBlock(block);
        block.SetFloat("_OverrideAlpha", alpha);
        barnacleMeshRenderer.SetPropertyBlock(block);
    }

    public void SetFree()
    {
        this.rigid.isKinematic = false;
    }

    void Removed()
    {
        this.OnRemoved?.Invoke(this);
        StartCoroutine(LifetimeRoutine());
    }

    IEnumerator LifetimeRoutine()
    {
        float t = 0;

        while (t < 1)
        {
            var val = alphaCurve.Evaluate(t);
            this.SetMeshAlpha(val);
            // Time is normalized against lifetime: with lifetime 2 at 60 fps, t reaches 1 after
            // about 120 frames.
            t += Time.deltaTime / lifetime;
            yield return null;
        }
        
        // The curve is never sampled at exactly 1, so alpha is forced to 0 before the object is
        // destroyed.
        this.SetMeshAlpha(0);
        
        Destroy(this.gameObject);
    }

    public void Select()
    {
    }

    public void Deselect()
    {
    }

    public void DestroyRigid()
    {
        Destroy(rigid);
    }
}
