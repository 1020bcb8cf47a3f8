using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

// 텍스쳐 좌표 -> pixel 촘~초 -> 해당 픽셀 좌표 계산 -> Vert 들을 선형 보간 이후 영역 탐색
public class PixelValidator : MonoBehaviour
{
    [SerializeField]
    private Mesh validatorShape;

    private Vector3[] validatorShapeVertices;
    [SerializeField]
    private bool checkOnlyCenter;
    [SerializeField]
    private int calcLimit = 60;
    [SerializeField]
    private float rayDist = 0.25f;

    
    private List<string> labelStrings;
    [SerializeField]
    private bool alwaysRegisterPixels;

    [SerializeField]
    private List<Texture2D> rawClearTextures;
    [SerializeField]
    private List<Texture2D> processedClearTextures;

    [SerializeField]
    private List<Texture2D> warning;

    [SerializeField]
    private Texture2D debugTargetTex;

    LayerMask layer;

    private Dictionary<Vector2Int, List<int>> grid = new();
    private int gridSize = 64;

    bool isProcessing = false;
    void Start()
    {
        labelStrings = new();
        layer = LayerMask.NameToLayer("Antique");
        validatorShapeVertices = GetShapeVertices(validatorShape);
    }
    public void ValidatePixels()
    {
        // Guard against re-entry. The flag is set only inside the coroutine, so a second call in
        // the same frame still passes this check.
        if(isProcessing) return;

        FindObjectOfType<PerfectionCheck>().AutoSuccess = false;
        AntiqueBase antiqueBase = FindObjectOfType<AntiqueBase>();
        var antiqueMeshes = antiqueBase.AntiqueMeshes;
        // The local coroutines below capture antiqueMeshes, so the mesh list is fixed when this
        // call is made.
        StartCoroutine(Co_ValidatePixels());
        IEnumerator Co_ValidatePixels()
        {
            isProcessing = true;
            Debug.Log("Start Processing");
            //1. Texture 생성
            yield return StartCoroutine(CreateTextures());

            Debug.Log("End Processing");
            isProcessing = false;
        }
        IEnumerator CreateTextures()
        {
            rawClearTextures = new();
            for (int antiquePartIdx = 0; antiquePartIdx < antiqueMeshes.Count; antiquePartIdx++)
            {
                AntiqueMesh antique = antiqueMeshes[antiquePartIdx];
                // One output texture per AntiqueMesh, sized TexResolution squared. Every part of
                // that mesh writes into the same texture.
                Texture2D antiqueCleanTex = new Texture2D(antique.TexResolution, antique.TexResolution, TextureFormat.ARGB32, false);
                var parts = antique.GetAntiqueMeshParts();

                Color[] rawTestColors = new Color[antiqueCleanTex.width * antiqueCleanTex.height];
                for (int j = 0; j < rawTestColors.Length; j++)
                {
                    // Black means "not reached". Reached pixels are later set to yellow (1,1,0).
                    rawTestColors[j] = Color.black;
                }
                antiqueCleanTex.SetPixels(rawTestColors); // 또는 SetPixels32 사용
                antiqueCleanTex.Apply();
                antiqueCleanTex.name = "ClearTex_PixelValidation_" + antique.name;
                rawClearTextures.Add(antiqueCleanTex);

                for (int antiquePartsIdx = 0; antiquePartsIdx < parts.Count; antiquePartsIdx++)
                {

                    MeshFilter filter = parts[antiquePartsIdx].GetComponent<MeshFilter>();
                    //2. Vert 별 Normal, Triangles 저장
                    //Unit Shape 생성
                    yield return StartCoroutine(RunValidation(filter, antiqueCleanTex, antique.TargetRT));
                }

                // The grid is rebuilt per part inside RunValidation. Clearing it here drops the
                // last part's lookup before the next mesh starts.
                grid.Clear();
                SaveRenderTextureToFile.SaveTextureToPng(antiqueCleanTex, Application.dataPath + "/Textures/CleanedTexture/" + MonoSingleton<GameManager>.Instance.SelectedAntique.antiqueName.ToString()
                    , "Assets" + "/Textures/CleanedTexture/" + MonoSingleton<GameManager>.Instance.SelectedAntique.antiqueName.ToString() + "/" + "ClearTex_PixelValidation_" + antique.name + ".png"
                    , "ClearTex_PixelValidation_" + antique.name,true);
            }
        }
        IEnumerator ProcessClearTextures()
        {
            processedClearTextures = new();
            for (int i = 0; i < rawClearTextures.Count; i++)
            {
                Texture2D result = TextureProcessor.ProcessTexture(rawClearTextures[i], 0, 1, 3);
                processedClearTextures.Add(result);
                string path = "/Textures/CleanedTexture/" + MonoSingleton<GameManager>.Instance.SelectedAntique.antiqueName.ToString();
                string absoluteDir = Application.dataPath + path;
                string fileName = rawClearTextures[i].name + "_Processed";
                SaveRenderTextureToFile.SaveTextureToPng(result, absoluteDir, "Assets" + path + "/" + fileName + ".png", fileName, true);
                yield return null;
            }
        }

        

    }
    private Vector3[] GetShapeVertices(Mesh mesh)
    {
        List<Vector3> nVertices = new();

        for (int t = 0; t < mesh.vertices.Length; t++)
        {
            // Only directions are kept, so the probe shape's size has no effect; rayDist alone
            // sets how far away the ray origins are. A vertex at the origin normalizes to zero and
            // gives a zero-length ray direction.
            nVertices.Add(mesh.vertices[t].normalized); // 로컬 normal
        }
        // Distinct uses exact Vector3 equality, so only bit-identical directions collapse. Split
        // vertices that share a position then yield one ray.
        nVertices = nVertices.Distinct().ToList();
        Debug.Log("Mesh: " + nVertices.Count);
        return nVertices.ToArray();
    }
    IEnumerator RunValidation(MeshFilter filter, Texture2D clearTex, RenderTexture referenceRawClearTexRT)
    {
        Mesh mesh = filter.mesh;
        Texture2D referenceRawClearTex = new Texture2D(referenceRawClearTexRT.width, referenceRawClearTexRT.height);
        RenderTexture.active = referenceRawClearTexRT;
        referenceRawClearTex.ReadPixels(new Rect(0, 0, referenceRawClearTex.width, referenceRawClearTex.height), 0, 0);
        for (int y = 0; y < referenceRawClearTex.height; y++)
        {
            for (int x = 0; x < referenceRawClearTex.width; x++)
            {
                Color pixel = referenceRawClearTex.GetPixel(x, y);
                // Inverts the threshold: a channel above 0.5 becomes 0 and one at or below 0.5
                // becomes 1. After this, only pixels with red at or below 0.5 in the reference pass the
                // red check in ValidateRawClearTexture.
                pixel.r = pixel.r > 0.5 ? 0 : 1;
                pixel.g = pixel.g > 0.5 ? 0 : 1;
                referenceRawClearTex.SetPixel(x, y, pixel);
            }
        }
        #region common Triangles
        {
            grid.Clear();
            for (int t = 0; t < mesh.triangles.Length / 3; t++)
            {
                int[] vertIndices = TriIdxToVertIdx(t, mesh);
                Vector2[] uvs = VertIdxToUV(vertIndices, mesh);
                var minX = uvs.Min(p => p.x);
                var maxX = uvs.Max(p => p.x);
                var minY = uvs.Min(p => p.y);
                var maxY = uvs.Max(p => p.y);
                // Each triangle is registered in every 64x64 cell its UV bounding box touches, so
                // a lookup only has to scan the one cell holding the point. UVs outside 0..1
                // produce negative or out-of-range cells, and they are stored like any other cell.
                Vector2Int min = ToGridCell(new Vector2(minX, minY), gridSize);
                Vector2Int max = ToGridCell(new Vector2(maxX, maxY), gridSize);

                for (int x = min.x; x <= max.x; x++)
                {
                    for (int y = min.y; y <= max.y; y++)
                    {
                        RegisterToGrid(grid, new Vector2Int(x, y), t);
                    }
                }
            }

            Debug.Log($"{filter.name} Grid 생성 완료");
            // Yields once after the grid is built so the frame is not blocked before scanning
            // starts.
            yield return null;

            //픽셀단위스캔
            referenceRawClearTex.Apply();
            RenderTexture.active = null;

            debugTargetTex = referenceRawClearTex;
            Vector3[] sourceVertices = mesh.vertices;
            int sourceCount = mesh.triangles.Length / 3;
            Vector2[] sourceUVs = mesh.uv;
            Vector3[] normals = filter.mesh.normals;
            Vector4[] tangents = filter.mesh.tangents;
            Texture2D targetTex = clearTex;
            Vector2Int resolution = new Vector2Int(targetTex.width, targetTex.height);
            Vector2 pixelSize = new Vector2(1f / resolution.x, 1f / resolution.y);
            Vector2 pixelHalfOffset = new Vector2(pixelSize.x / 2, pixelSize.y / 2);
            yield return StartCoroutine(ValidateRawClearTexture());

            IEnumerator ValidateRawClearTexture()
            {
                int calcCounter = 0;
                int emptyPixelCounter = 0;
                int Counter = 0;
                Color vertsRayOutColor = new Color(1, 1, 0);
                for (int resY = 0; resY < resolution.y; resY++)
                {
                    for (int resX = 0; resX < resolution.x; resX++)
                    {
                        bool isValidated = false;
                        bool completedValidate = false;
                        if (alwaysRegisterPixels)
                        {
                            isValidated = true;
                            int trisIdx = FindTriangleIndexForPixel(resX, resY, mesh, pixelSize, pixelHalfOffset);
                            if(trisIdx == -1)
                            {
                                emptyPixelCounter++;

                                // Pixels with no triangle are cheap, so the loop yields only after
                                // more than 5000 of them.
                                if (emptyPixelCounter > 5000)
                                {
                                    emptyPixelCounter = 0;
                                    yield return null;
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // In this mode only pixels marked in the inverted reference are
                            // tested, and all others are skipped.
                            if (referenceRawClearTex.GetPixel(resX, resY).r <= 0.5f)
                                continue;
                            isValidated = true;
                        }

                        if (!isValidated)
                        {
                            continue;
                        }
                        Counter++;
                        Vector2[] pixelSampleUVs = GetPixelSampleUVsFromXY(resX, resY, pixelSize, pixelHalfOffset);
                        Debug.Log($"{resX} {resY}  {pixelSampleUVs.Length}");
                        for (int i = 0; i < pixelSampleUVs.Length; i++)
                        {
                            Vector2 uv = pixelSampleUVs[i];
                            int triIndex = FindTriangleIndexForUV(uv, mesh);
                            if (triIndex <= -1) continue;
                            int[] triVertIdx = TriIdxToVertIdx(triIndex, mesh);
                            // Matrix4x4 * Vector3 goes through Vector4 with w = 0, so ToWorldPos
                            // applies rotation and scale but no translation. That is why the
                            // transform position is added here, and why the same helper works for
                            // normals.
                            Vector3 world = filter.transform.position + UVToWorld(filter, uv, triIndex, mesh);
                            Vector3 nWorldSpaceNormal = ((ToWorldPos(filter, normals[triVertIdx[0]])
                                        + ToWorldPos(filter, normals[triVertIdx[1]])
                                        + ToWorldPos(filter, normals[triVertIdx[2]])) / 3).normalized;
                            // Tangents are passed as Vector3, so their w (handedness) is dropped
                            // before averaging.
                            Vector3 nWorldSpaceTangent = ((ToWorldPos(filter, tangents[triVertIdx[0]])
                                        + ToWorldPos(filter, tangents[triVertIdx[1]])
                                        + ToWorldPos(filter, tangents[triVertIdx[2]])) / 3).normalized;
                            Vector3 cross = Vector3.Cross(nWorldSpaceNormal, nWorldSpaceTangent);
                            // The shape is turned so its local up follows the face normal. Each
                            // rotated direction becomes one ray.
                            Vector3[] validatorVisualVerts = RotateValidatorShapeVerticesForNormal(validatorShapeVertices, nWorldSpaceNormal, cross);

                            completedValidate = false;
                            for (int j = 0; j < validatorVisualVerts.Length; j++)
                            {
                                // Rays start rayDist out along each shape direction and point back
                                // at the surface point.
                                Vector3 origin = world + validatorVisualVerts[j] * rayDist;
                                Vector3 dir = -validatorVisualVerts[j];
                                Ray ray = new Ray(origin, dir);

                                // NameToLayer returns a layer index, and the raycast needs a
                                // bitmask. Layer 8, for example, becomes mask 256.
                                int layerMask = 1 << (int)layer;
                                if (Physics.Raycast(ray, out RaycastHit hitInfo, Mathf.Infinity, layerMask))
                                {
                                    // A hit counts only if it lands on the same triangle found
                                    // through the UV lookup. A nearer face blocking the ray sends
                                    // the loop to the next direction.
                                    if (triIndex != hitInfo.triangleIndex)
                                    {
                                        continue;
                                    }

                                    completedValidate = true;
                                    break;
                                }
                            }

                            Debug.DrawLine(world, world + nWorldSpaceNormal * rayDist, completedValidate ? Color.green : Color.red, 0.2f);   // 법선


                            // One reachable sample is enough to mark the whole pixel, so the
                            // remaining samples are skipped.
                            if (completedValidate)
                                break;

                            calcCounter++;
                            if (calcCounter >= calcLimit)
                            {
                                // Keeps the remainder and yields once for every calcLimit samples
                                // that found no hit. Samples that succeed never count toward the
                                // limit.
                                calcCounter %= calcLimit;
                                yield return null;
                            }

                        }//UV Saple for 문
                        if (isValidated && completedValidate)
                        {
                            targetTex.SetPixel(resX, resY, vertsRayOutColor);

                        }
                    }//res x for 문


                    // Applied once per row so the partially marked texture can be inspected while
                    // the scan runs.
                    targetTex.Apply();

                }//res y for 문
            }
        }
        #endregion
    }



    Vector2[] GetPixelSampleUVsFromXY(int x, int y, Vector2 pixelSize, Vector2 pixelHalfOffset)
    {
        Vector2 centerUV = PixelToUV(x, y, pixelSize, pixelHalfOffset);
        // One eighth of a pixel, times 3 below, puts the four corner samples 3/8 of a pixel from
        // the center. At 256 px that offset is 3/2048 in UV.
        Vector2 quarterOffset = new Vector2(pixelSize.x / 8f, pixelSize.y / 8f);
        if (checkOnlyCenter)
        {
            return new[]
            {
            centerUV
            };
        }
        return new[]
        {
        centerUV,
        centerUV + new Vector2(-quarterOffset.x, quarterOffset.y) * 3,
        centerUV + new Vector2(quarterOffset.x, -quarterOffset.y) * 3,
        centerUV + new Vector2(quarterOffset.x, quarterOffset.y) * 3,
        centerUV + new Vector2(-quarterOffset.x, -quarterOffset.y) * 3
        };
    }
    // 삼각형 내부에 있다면, 해당 삼각형에서 texel coordinate -> uv -> 월드스페이스 raycast shape 생성
    Vector3 UVToWorld(MeshFilter filter, Vector3 uv, int triangleIndex, Mesh mesh)
    {
        int[] vertIndices = TriIdxToVertIdx(triangleIndex, mesh);
        Vector3 baryCoord = GetBarycentricPointFromUV(uv, vertIndices, mesh);
        //0 = A, 1 = B,2 = C;
        int[] reOrderdVertIdx = { vertIndices[0],
            vertIndices[2],
            vertIndices[1]
        };

        // The triangle is reordered to A, C, B because the barycentric x weight comes from edge
        // vertIndices[2] - vertIndices[0]. BaryCoordToVector applies its u to the second vertex,
        // so that vertex must be index 2.
        Vector3 vertPoint = BaryCoordToVector(baryCoord, reOrderdVertIdx, mesh);
        vertPoint = ToWorldPos(filter, vertPoint);

        return vertPoint;
    }

    private Vector3 BaryCoordToVector(Vector3 baryCoord, int[] vertIndices , Mesh mesh)
    {
        Vector3[] vertexPos = VertIdxToVector3(vertIndices, mesh);
        Vector3 A = vertexPos[0];
        Vector3 B = vertexPos[1];
        Vector3 C = vertexPos[2];
        float u = baryCoord.x;
        float v = baryCoord.y;
        Vector3 P = new Vector3();
        P.x = A.x + (B.x - A.x) * u + (C.x - A.x) * v;
        P.y = A.y + (B.y - A.y) * u + (C.y - A.y) * v;
        P.z = A.z + (B.z - A.z) * u + (C.z - A.z) * v;
        return P;
    }
    private Vector2 GetBarycentricPointFromUV(Vector2 point, int[] vertIdx, Mesh mesh)
    {
        Vector2[] vertUVs = VertIdxToUV(vertIdx, mesh);

        Vector3 v0 = vertUVs[2] - vertUVs[0];
        Vector3 v1 = vertUVs[1] - vertUVs[0];
        Vector3 v2 = point - vertUVs[0];

        //uv평면에 투영시켜 point를 구하기 떄문에 XY
        float d00 = Vector2.Dot(v0, v0);
        float d01 = Vector2.Dot(v1, v0);
        float d11 = Vector2.Dot(v1, v1);
        float d20 = Vector2.Dot(v2, v0);
        float d21 = Vector2.Dot(v2, v1);

        float denominator = d00 * d11 - d01 * d01;

        // The returned x weights edge uv[2] - uv[0] and y weights edge uv[1] - uv[0], matching v0
        // and v1.
        float baryV = (d11 * d20 - d01 * d21) / denominator;
        float baryU = (d00 * d21 - d01 * d20) / denominator;
        return new Vector2(baryV, baryU);
    }
    int FindTriangleIndexForPixel(int x, int y, Mesh mesh, Vector2 pixelSize, Vector2 pixelHalfOffset)
    {
        Vector2 pixelUV = PixelToUV(x, y, pixelSize, pixelHalfOffset);
        return FindTriangleIndexForUV(pixelUV, mesh);
    }
    int FindTriangleIndexForUV(Vector2 uv, Mesh mesh)
    {
        Vector2 point = uv;
        Vector2Int cell = ToGridCell(uv, gridSize);
        if(grid.TryGetValue(cell, out var triangles))
        {
            foreach (var triIdx in triangles)
            {
                int[] vertIndices = TriIdxToVertIdx(triIdx, mesh);
                Vector2[] uvs = VertIdxToUV(vertIndices, mesh);
                // IsInTriangle requires all three edge signs to be positive, so only one winding
                // passes. Testing both windings accepts triangles regardless of their UV
                // orientation. The first match in the cell wins, so overlapping UV islands resolve
                // to whichever triangle was registered first.
                if (IsInTriangle(point, uvs[0], uvs[1], uvs[2]) || IsInTriangle(point, uvs[0], uvs[2], uvs[1]))
                {
                    return triIdx;
                }
            }
        }

        return -1;
    }
    Vector2Int ToGridCell(Vector2 uv, int gridSize)
    {
        return new Vector2Int(
            Mathf.FloorToInt(uv.x * gridSize),
            Mathf.FloorToInt(uv.y * gridSize)
        );
    }

    void RegisterToGrid(Dictionary<Vector2Int, List<int>> grid, Vector2Int cell, int triangleIndex)
    {
        if (!grid.ContainsKey(cell))
            grid[cell] = new List<int>();

        grid[cell].Add(triangleIndex);
    }

    private Vector2 PixelToUV(int x, int y, Vector2 pixelSize, Vector2 pixelHalfOffset)
    {
        // Samples the pixel center. At width 4, for example, x = 1 maps to u = 0.375.
        return new Vector2(x * pixelSize.x + pixelHalfOffset.x, y * pixelSize.y + pixelHalfOffset.y);
    }

    private Vector3[] VertIdxToVector3(int[] vertexIdx, Mesh mesh)
    {
        Vector3[] vertPos = new Vector3[vertexIdx.Length];

        for(int i =0; i < vertPos.Length; i++)
        {
            vertPos[i] = mesh.vertices[vertexIdx[i]];
        }

        return vertPos;
    }
    private Vector2[] VertIdxToUV(int[] vertexIdx, Mesh mesh)
    {
        Vector2[] verUVs = new Vector2[vertexIdx.Length];

        for (int i = 0; i < verUVs.Length; i++)
        {
            verUVs[i] = mesh.uv[vertexIdx[i]];
        }

        return verUVs;
    }
    //triangles 는 vertex idx가 아닌 Triangle idx
    private int[] TriIdxToVertIdx(int triIdx, Mesh mesh)
    {
        return new int[] { mesh.triangles[triIdx * 3], mesh.triangles[triIdx * 3 + 1], mesh.triangles[triIdx * 3 + 2] };
    }


    private Vector3[] RotateValidatorShapeVerticesForNormal(Vector3[] validatorShapeVerts, Vector3 normal, Vector3 cross)
    {
        Vector3[] rotatedVerts = new Vector3[validatorShapeVerts.Length];

        // normal과 cross를 기준으로 회전하는 쿼터니언 계산
        Quaternion rotation = Quaternion.LookRotation(cross, normal);

        for (int i = 0; i < validatorShapeVerts.Length; i++)
        {
            rotatedVerts[i] = rotation * validatorShapeVerts[i];
        }

        return rotatedVerts;
    }

    Vector3 ToWorldPos(MeshFilter filter, Vector3 vector) //버텍스별 법선 방향
    {
        //normal -> world space change
        return filter.transform.localToWorldMatrix * vector;
    }

    private int[] RayHitTriIdxToMeshtriIdx(int triIndex)
    {
        int startIdx = triIndex * 3;
        return new int[] { startIdx, startIdx + 1, startIdx + 2 };
    }

    bool IsInTriangle(Vector2 point, Vector2 vertA, Vector2 vertB, Vector2 vertC)
    {
        return EdgeSign(point, vertC, vertB) >0
            && EdgeSign(point, vertB, vertA) > 0 
            && EdgeSign(point, vertA, vertC) > 0;
    }
    float EdgeSign(Vector2 point, Vector2 vertA, Vector2 vertB)
    {
        // This is the sign of the 2D cross product of the point relative to the edge. Mathf.Sign
        // returns 1 for zero, so points exactly on an edge count as inside.
        return Mathf.Sign((point.x - vertB.x) * (vertA.y - vertB.y) - (vertA.x - vertB.x) * (point.y - vertB.y));
    }
    private void OnGUI()
    {
        string label = "";
        // labelStrings is created in Start, so OnGUI depends on Start having run first.
        for (int i = 0; i < labelStrings.Count; i++)
        {
            label += labelStrings[i] + "\n";
        }
        GUI.Label(new Rect(new Vector2(40, 40), new Vector2(400,200)), label);
    }
}
