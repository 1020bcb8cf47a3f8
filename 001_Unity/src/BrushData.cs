/*
 * Serializable brush settings for one tool: the brush mask texture, texture overrides for each
 * antique type, stroke strengths, particle tuning and compensation tuning. GetBrushCoords scans
 * the mask once and caches every pixel whose red channel exceeds 0.01 as a Vector4 of (x, y, red ×
 * flat strength, green × crevice strength). Later calls return that cached list as long as it is
 * non-empty. GetOverrideBrushTex looks up a replacement texture for an antique type and returns
 * null when none is set.
 */
using DG.Tweening.Core.Easing;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public struct BrushData
{
    public Texture2D brushTexture;

    [SerializeField] private List<OverrideBrushTex> overrideBrushTexList;
 
    [Range(0.01f, 4f)]
    public float brushSize;
    [Range(0f, 1f)]
    public float brushFlatStrength;
    [Range(0f, 1f)]
    public float brushCreviceStrength;
    [Range(0f, 1f)]
    public float brushDirtLayerStrength;
    [Range(0f, 1f)]
    public float brushSmudgeLayerStrength;
    [Range(-1f, 1f)]
    public float brushWetness;

    public ParticleSystem brushParticle;

    public float particlePerPixel;

    public float particleSpeedMultiplier;

    [Header("Compensation")]
    [Range(0f, 1f)]
    public float rotationCompensationLerpRate;
    [Range(0f, 1f)]
    public float positionCompensationLerpRate;
    public float paintingTimeLimit;

    [Header("Edge Rotate")]
    public float edge;
    public float maxRotateAngle;

    private List<Vector4> brushCoords;

    /// <summary>
    /// The width serves as both dimensions in GetBrushCoords, so the brush texture is expected to
    /// be square.
    /// </summary>
    public readonly int GetTexSize() => brushTexture.width;

    public List<Vector4> GetBrushCoords()
    {
        // An empty cached list counts as not built, so a mask with no pixel above the threshold is
        // rescanned on every call.
        if (brushCoords != null && brushCoords.Count > 0) { return brushCoords; }

        brushCoords = new List<Vector4>();

        int texSize = GetTexSize();

        for (int i = 0; i < texSize; i++)
        {
            for (int j = 0; j < texSize; j++)
            {
                // The outer loop walks rows (y = i) and the inner loop walks columns (x = j).
                // Example: a pixel at x=3, y=5 with r=0.5 and g=0.2, using strengths 0.8 and 0.5,
                // is stored as (3, 5, 0.4, 0.1).
                var pixelColor = brushTexture.GetPixel(j, i);

                if (pixelColor.r > 0.01f)
                {
                    brushCoords.Add(new Vector4(j, i,
                        pixelColor.r * brushFlatStrength,
                        pixelColor.g * brushCreviceStrength));
                }
            }
        }

        return brushCoords;
    }

    public Texture2D GetOverrideBrushTex(AntiqueType antiqueType)
    {
        if (overrideBrushTexList == null) { return null; }

        // Find returns the first entry of that type, so any later duplicates are ignored. A
        // matching entry with no texture assigned also yields null.
        var tex = overrideBrushTexList.Find(x => x.AntiqueType == antiqueType);

        if (tex != null && tex.BrushTex)
        {
            return tex.BrushTex;
        }
        else return null;

    }

    [System.Serializable]
    private class OverrideBrushTex
    {
        [SerializeField] private AntiqueType antiqueType;
        public AntiqueType AntiqueType => antiqueType;

        [SerializeField] private Texture2D overrideBrushTex;
        public Texture2D BrushTex => overrideBrushTex;

    }
}
