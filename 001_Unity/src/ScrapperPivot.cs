/*
 * A rotating anchor for barnacles the scraper has caught. Awake pushes it forward by radius plus
 * compensation. Add turns each barnacle toward it, parents the barnacle to it with a compensation
 * offset and clears its pieces' tags. Rotate turns it angle degrees about its local x axis. Detach
 * moves the collected barnacles under a temporary physics body that drops and is destroyed after 5
 * seconds, taking them with it.
 */
using System.Collections.Generic;
using Antique.Utils.Extensions;
using UnityEngine;

public class ScrapperPivot : MonoBehaviour
{
    [Header("")]
    [SerializeField] private float radius = 1;
    [SerializeField] private float angle = 40f;
    [SerializeField] private float compensation = 1;
    
    private List<Barnacle> barnacles = new List<Barnacle>();
    
    private void Awake()
    {
        SetPivotPosition();
        barnacles.Capacity = 200;
    }

    private void SetPivotPosition()
    {
        transform.position += transform.forward * (radius + compensation);
    }

    public void Rotate()
    {
        var euler = transform.localEulerAngles;
        euler.x += angle;
        
        transform.Rotate(angle, 0,0);
    }
    
    public void Add(Barnacle barnacle)
    {
        // Points from the pivot to the barnacle; its x component is changed by SetX(0) before it
        // becomes the barnacle's forward.
        var dir = -(transform.position - barnacle.transform.position);
        dir = dir.SetX(0);
        barnacle.transform.forward = dir;
        barnacle.transform.SetParent(this.transform);
        var pos = barnacle.transform.localPosition;
        pos.y += compensation;
        pos.z += compensation;

        barnacle.transform.localPosition = pos;
        // Clearing the pieces' tags keeps the scraper's detector from counting the barnacle again
        // once it rides on the pivot.
        barnacle.Detach();
        barnacles.Add(barnacle);
    }

    public void Detach()
    {
        // With nothing collected, no temporary body is created.
        if (barnacles.Count == 0)
        {
            return;
        }
        
        GameObject newRoot = new GameObject();
        newRoot.name = "BarnacleRoot";
        var rigid = newRoot.AddComponent<Rigidbody>();
        rigid.useGravity = true;
        rigid.velocity = Vector3.zero;
        // The root starts at the pivot's pose, so reparenting with world positions kept leaves the
        // barnacles where they are.
        rigid.mass = 30f;
        newRoot.transform.SetPositionAndRotation(transform.position, transform.rotation);
        
        foreach (var barnacle in barnacles)
        {
            if (barnacle == transform)
            {
                continue;
            }
            
            // Each barnacle's piece rigidbodies are removed, so only the root's body moves them.
            barnacle.DestroyRigid();
            barnacle.transform.SetParent(newRoot.transform, true);
        }
        
        barnacles.Clear();
        // Destroying the root after 5 seconds also destroys the barnacles now under it.
        Destroy(newRoot.gameObject, 5f);
    }
}
