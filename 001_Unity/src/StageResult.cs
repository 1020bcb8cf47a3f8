using System;
using UnityEngine;

/// <summary>
/// The last result saved for one antique: completion percent and clear state.
/// </summary>
[Serializable]
public class StageResult
{
    [SerializeField] private AntiqueType antique;
    [SerializeField] private float progress;
    [SerializeField] private ClearState state;

    public AntiqueType Antique => antique;
    public float Progress => progress;
    public ClearState State => state;

    public StageResult(AntiqueType antique)
    {
        this.antique = antique;
    }

    public void Set(float progress, ClearState state)
    {
        this.progress = progress;
        this.state = state;
    }
}
