/*
 * Reports a part condition as met once every barnacle listed at Start has signalled removal. Start
 * copies the list size into a counter and subscribes to each barnacle's removal event, and each
 * removal decrements that counter.
 */
using System.Collections.Generic;
using UnityEngine;

public class BarnacleCondition : MonoBehaviour, IAntiquePartCondition
{
    [SerializeField]
    private List<Barnacle> barnacles;
    private int barnacleCount;
    public List<Barnacle> Barnacles { get => barnacles; set => barnacles = value; }

    private void Start()
    {
        this.barnacleCount = this.barnacles.Count;
        foreach (Barnacle b in this.barnacles)
        {
            b.OnBarnacleRemoved += this.OnRemoveBarnacle;
        }
    }
    public bool CanTrigger()
    {
        return this.barnacleCount == 0;
    }

    private void OnRemoveBarnacle()
    {
        --this.barnacleCount;
    }


    /// <summary>
    /// Toggles the barnacle's membership in the list; the counter set in Start is not changed here.
    /// </summary>
    public void SelectBarnacle(Barnacle barnacle)
    {
        if (this.barnacles.Contains(barnacle))
        {
            this.barnacles.Remove(barnacle);
        }
        else
        {
            this.barnacles.Add(barnacle);
        }
    }
}
