/*
 * Converts a brush footprint into pixel coordinates on hit meshes by casting one ray per brush
 * sample. Brush data, the antique and the layer are static state that the setters must fill before
 * GetGridIdxDict is called; only the antique is cleared on subsystem registration. Each sample's
 * ray origin is offset across the cursor's right and up axes by the brush size, and edge samples
 * may be tilted by up to maxRotateAngle. Each hit's texture coordinate is scaled to the hit mesh's
 * render texture size and grouped by mesh.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// raycast를 이용하여 광선을 쏘고 맞춰서 색칠하는 방법.
/// </summary>
public static class RayPaint
{
    public const float RAY_OFFSET = 0.2f;
    /// <summary>
    /// Caps the number of rays per call; brushes with more coordinates are resampled down to this
    /// count.
    /// </summary>
    public const int MAX_RAY_SAMPLE_PER_PAINT = 512;

    private static BrushData brushData;
    private static AntiqueBase antique;
    /// <summary>
    /// Used as a layer index: raycasts shift 1 by it, so it must hold a layer number rather than a
    /// bitmask.
    /// </summary>
    private static LayerMask layer;

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        antique = null;
    }

    public static void SetBrushTex(BrushData data)
    {
        brushData = data;
    }
    public static void SetAntique(AntiqueBase data)
    {
        antique = data;
    }
    public static void SetLayer(LayerMask data)
    {
        layer = data;
    }

    /// <summary>
    /// 커서 위치에 추가정보를 받아 출력합니다.
    /// </summary>
    public static Dictionary<AntiqueMesh, List<Vector2Int>> GetGridIdxDict(Transform cursorTrn, Vector3 rayOrigin, Vector3 rayDir, float maxDist = -1, bool autoCleaner = true)
    {
        // Duplicates are kept, so the same pixel can appear several times in a mesh's list,
        // especially after random resampling.
        Dictionary<AntiqueMesh, List<Vector2Int>> allHitGridIndices = new Dictionary<AntiqueMesh, List<Vector2Int>>();
        var texCoords = brushData.GetBrushCoords();
        float brushSize = brushData.brushSize;
        int texSize = brushData.GetTexSize();

        if (texCoords.Count > MAX_RAY_SAMPLE_PER_PAINT)
        {
            texCoords = GetRandomIndices(texCoords);
        }

        for (int i = 0; i < texCoords.Count; i++)
        {
            //리스트를 돌면서 레이캐스트를 그리는 주체
            int gridX = Mathf.RoundToInt(texCoords[i].x);
            int gridY = Mathf.RoundToInt(texCoords[i].y);

            float _maxDist = maxDist;

            // Grid coordinates become 0 to 1 across the brush; e.g. with texSize 65, grid 32 maps
            // to 0.5, the centre.
            Vector3 brushNormalized = new Vector3(gridX / (texSize - 1.0f), gridY / (texSize - 1.0f));
            Vector3 localRayOrigin = GetLocalRayOrigin(rayOrigin, cursorTrn, brushSize, brushNormalized); // 커서 모델 기준의 원점

            Vector3 localRayDir = rayDir;

            // Only samples in the outer edge band get a tilted direction, and their cast is then
            // limited to 0.15 units instead of maxDist.
            if (Edge(brushNormalized) && Mathf.Abs(brushData.maxRotateAngle) > 0.0f)
            {
                _maxDist = 0.15f;
                localRayDir = GetRotatedRayDir(cursorTrn, brushNormalized, localRayOrigin, rayDir, _maxDist);
            }

            Ray ray = new Ray(localRayOrigin, localRayDir);

            Physics.Raycast(ray, out RaycastHit hit, _maxDist, 1 << layer); // Can just use this hit outside scope for case only single mesh
            // When nothing is hit the collider is null and the sample is skipped; hits on objects
            // the antique does not map to a mesh are skipped below.
            if (hit.collider == null) continue;

            var am = antique.GetAntiqueMesh(hit.collider.gameObject);
            if (am == null)
            {
                continue;
            }

            if (autoCleaner)
            {
                // The pass-through check is given the original maxDist, not the shortened edge
                // distance.
                if (DoesPassThroughMesh(ray, maxDist, hit))
                    continue;
            }

            if (allHitGridIndices.ContainsKey(am) == false)
                allHitGridIndices.Add(am, new List<Vector2Int>());

            // The UV is scaled to the render texture size and floored; e.g. u 0.5 on a 1024-wide
            // target gives column 512.
            allHitGridIndices[am].Add(new Vector2Int(Mathf.FloorToInt(hit.textureCoord.x * am.TargetRT.width),
                Mathf.FloorToInt(hit.textureCoord.y * am.TargetRT.height)));
        }

        return allHitGridIndices;
    }
    /// <summary>
    /// Draws exactly MAX_RAY_SAMPLE_PER_PAINT coordinates with replacement, so some may repeat and
    /// others be left out.
    /// </summary>
    static List<Vector4> GetRandomIndices(List<Vector4> targetCoordList)
    {
        int maxSample = MAX_RAY_SAMPLE_PER_PAINT;
        List<Vector4> _dest = new List<Vector4>();

        int targetCount = targetCoordList.Count;

        //샘플링 자체가 서브픽셀의 가능성도 있으니 난수로
        for (int i = 0; i < maxSample; i++)
        {
            _dest.Add(targetCoordList[Random.Range(0, targetCount)]);
        }
        return _dest;
    }
    /// <summary>
    /// Returns true when either coordinate lies within edge of either border; e.g. edge 0.1 marks x
    /// 0.05 or 0.95 as an edge.
    /// </summary>
    static bool Edge(Vector2 brushNormalized)
    {
        float edge = brushData.edge;
        //edge는 0~1사이의 값

        if ((brushNormalized.x < edge || brushNormalized.x > 1 - edge) ||
            (brushNormalized.y < edge     || brushNormalized.y > 1 - edge))
        {
            return true;
        }
        return false;
    }
    // Angle Change
    static Vector3 GetRotatedRayDir(Transform cursorTrn, Vector2 brushNormalized, Vector3 localRayOrigin, Vector3 rayDir, float dist)
    {
        float edge = brushData.edge;

        float distance;
        Vector3 axis;

        // A sample in the top or bottom band rotates about the cursor's negated right axis using
        // its y; any other sample rotates about up using its x.
        if ((brushNormalized.y < edge || brushNormalized.y > 1 - edge))
        {
            distance = brushNormalized.y;
            axis = -cursorTrn.right;
        }
        else
        {
            distance = brushNormalized.x;
            axis = cursorTrn.up;
        }

        //Angle rotation must be applied left and right depending on the position
        float axisDir = distance < 0.5f ? 1 : -1;

        // lerp is the depth into the band divided by edge, so the tilt is largest at the outer
        // border. E.g. with edge 0.2 and distance 0.05: (0.05+1)%1 = 0.05, divided by 0.2 gives
        // 0.25, and the angle is 0.75 of the max. Distance 0.95 with axisDir -1 gives the same
        // 0.05.
        float lerp = Mathf.Abs(distance * axisDir + 1) % 1 / edge;

        // Rotating a displacement of length dist and then adding and removing the origin leaves
        // just the rotated direction, which is normalized.
        Vector3 localDispVec = rayDir.normalized * dist;

        //Applies rotation based on distance form edge & axis
        return ((Quaternion.AngleAxis(Mathf.Lerp(0.0f, brushData.maxRotateAngle, 1 - lerp) * axisDir, axis) * localDispVec + localRayOrigin) - localRayOrigin).normalized;
    }


    /// <summary>
    /// Recasts from a point shifted 0.0001 along world right. A texture coordinate more than 0.001
    /// away from the first hit's is taken as passing through the mesh, and the sample is dropped.
    /// </summary>
    static bool DoesPassThroughMesh(Ray ray, float dist, RaycastHit rHit)
    {
        ray.origin += (Vector3.right * 0.0001f);

        Physics.Raycast(ray, out RaycastHit all, dist, 1 << layer);
        if (all.collider && antique.GetAntiqueMesh(rHit.collider.gameObject) != null)
        {
            if ((all.textureCoord - rHit.textureCoord).magnitude > 0.001f)
            {
                // passed through mesh
                return true;
            }
        }
        return false;
    }



    public static Vector3 GetLocalRayOrigin(Vector3 rayOrigin, Transform cursorTrn, float brushSize, Vector3 brushNormalized)
    {
        // Centres the brush square on rayOrigin: normalized 0.5 gives no offset, while 0 and 1
        // shift by half the brush size, with 0 moving along +right and +up because the terms are
        // subtracted.
        return rayOrigin - cursorTrn.right * (-brushSize * 0.5f + brushNormalized.x * brushSize) - cursorTrn.up * (-brushSize * 0.5f + brushNormalized.y * brushSize);
    }
}
