/*
 * Models a barnacle built from several pieces that the player chips away. Damage lowers health and
 * knocks pieces loose through StartFalling. Each piece then reports back through OnRemoved, which
 * takes its renderer off the parent AntiqueBase and drops it from barnaclePieces. A static flag
 * shared by every instance keeps hits that land within about 0.02 s of each other from all playing
 * the sound. The bone methods move the up and down bones and tween them back to the local
 * positions captured in Awake.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Profiling;


public class Barnacle : MonoBehaviour
{
    [SerializeField, Range(0, 7)]
    private int health = 3;

    [SerializeField] private List<BarnaclePiece> barnaclePieces;
    [SerializeField]
    [Range(0,3000)]
    private float force;
    [SerializeField, Range(50f, 300f)] private float forceRandomRange = 50f;
    [SerializeField, Range(0f,10f)] private float maxHeight = 2;
    [SerializeField] private float resetDuration = 0.4f;

    public Action OnBarnacleRemoved
    {
        get => this.onBarnacleRemoved;
        set => this.onBarnacleRemoved = value;
    }

    public bool Disabled { get; private set; }

    private Action onBarnacleRemoved;
    private AntiqueBase antique;

    [SerializeField] private Transform upBone;
    [SerializeField] private Transform downBone;
    private Vector3 firstUpBoneLocation;
    private Vector3 firstDownBoneLocation;
    private Vector3 downToUpDir;

    /// <summary>
    /// Shared by every Barnacle instance; while it is true no barnacle plays its sound, and only
    /// the one that set it counts accessTimer down.
    /// </summary>
    private static bool soundAccess;
    private float accessTimer;

    [SerializeField] private UnityEngine.Events.UnityEvent playBarnacleSound;
    
    /// <summary>
    /// Clears the shared flag when the runtime starts, so a true value cannot carry over into the
    /// next play session.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        soundAccess = false;
    }
    
    private void Awake()
    {
        antique = GetComponentInParent<AntiqueBase>();
        // Pieces report their own removal here, and that callback is what shrinks barnaclePieces.
        barnaclePieces.ForEach(x => x.OnRemoved += OnRemoved);
        
        if(upBone != null)
            firstUpBoneLocation = upBone.localPosition;
        
        if (downBone != null)
            firstDownBoneLocation = downBone.localPosition;
    }

    private void Update()
    {
        // Other barnacles keep accessTimer at 0 and skip this, so only the barnacle that played
        // the sound reopens access, about 0.02 s later.
        if (soundAccess && accessTimer > 0.0f)
        {
            accessTimer -= Time.deltaTime;
            if (soundAccess && accessTimer <= 0.0f)
            {
                soundAccess = false;
                accessTimer = 0;
            }
        }
    }

    /// <summary>
    /// With health 3, a hit of 10 gives -7, which drops piece 0 and disables the barnacle. A hit of
    /// 1 gives 2, which drops a random piece other than piece 0. Once health is at or below zero,
    /// later calls do nothing.
    /// </summary>
    public void Damage(Vector3 toolDir, int damage)
    {
        if (health <= 0)
        {
            return;
        }
        
        if (barnaclePieces.Count == 0)
        {
            return;
        }
        
        health -= damage;
        
        if (health <= 0)
        {
            this.StartFalling(toolDir, barnaclePieces[0]);
            Disabled = true;
            // Piece 0 may already have left the list during StartFalling, so this counts the
            // pieces still attached, which lose their rigidbodies.
            if (barnaclePieces.Count > 1)
            {
                for (int i = 0; i < barnaclePieces.Count; i++)
                {
                    barnaclePieces[i].DestroyRigid();
                }
            }
            return;
        }
        
        if (barnaclePieces.Count > 1)
        {
            // The integer Random.Range excludes its upper bound: with 4 pieces it picks index 1 to
            // 3, keeping piece 0 for the final blow. With a single piece, non-lethal hits drop
            // nothing.
            this.StartFalling(toolDir, barnaclePieces[UnityEngine.Random.Range(1, barnaclePieces.Count)]);
        }
        
    }

    private void StartFalling(Vector3 toolDir, BarnaclePiece piece)
    {
        // A piece that is already falling raises no removal event and no sound a second time.
        if (piece.Falling)
        {
            return;
        }
        
        piece.StartFalling(toolDir, this.maxHeight, this.force, this.forceRandomRange);
        // The removal event fires only on the lethal blow, not for pieces knocked off earlier.
        if (health <= 0)
        {
            this.onBarnacleRemoved?.Invoke();
        }
        
        if (!soundAccess)
        {
            this.playBarnacleSound?.Invoke();
            this.accessTimer = 0.02f;
            soundAccess = true;
        }
    }

    private void OnRemoved(BarnaclePiece piece)
    {
        if (antique == null)
        {
            return;
        }
        
        // A piece that has its own MeshRenderer removes only that renderer; a piece without one
        // removes every piece's renderer from the antique.
        if (piece.Renderer)
        {
            antique.RemoveChild(piece.Renderer);
        }
        else
        {
            barnaclePieces.ForEach(x => 
            {
                if (x.Renderer)
                {
                    antique.RemoveChild(x.Renderer);
                }
            });
        }
    
        barnaclePieces.Remove(piece);
    }

    public void Select()
    {
        barnaclePieces.ForEach(x => x.Select());
    }

    public void Deselect()
    {
        barnaclePieces.ForEach(x => x.Deselect());
    }

    public void SetUpBonePos(Vector3 position)
    {
        upBone.transform.position = position;
    }

    /// <summary>
    /// Tweens back to the local position stored in Awake with a bounce, undoing SetUpBonePos.
    /// </summary>
    public void ResetUpBonePos()
    {
        upBone.DOLocalMove(firstUpBoneLocation, resetDuration).SetEase(Ease.OutBounce);
    }

    /// <summary>
    /// Depends on SetCurDownBone having stored downToUpDir; until it is called that offset is zero.
    /// </summary>
    public void ResetDownBonePos()
    {
        upBone.transform.localPosition = firstUpBoneLocation;
        downBone.transform.localPosition = firstUpBoneLocation - downToUpDir;
        
        downBone.DOLocalMove(firstDownBoneLocation, resetDuration).SetEase(Ease.OutBounce);
    }

    public void SetCurDownBone()
    {
        // Stores the current up-minus-down local offset for ResetDownBonePos to restore.
        this.downToUpDir = upBone.transform.localPosition - downBone.transform.localPosition;
    }

    public void Detach()
    {
        foreach (var barnaclePiece in barnaclePieces)
        {
            barnaclePiece.Detach();
        }
    }

    public void DestroyRigid()
    {
        foreach (var barnaclePiece in barnaclePieces)
        {
            barnaclePiece.DestroyRigid();
        }
    }
}
