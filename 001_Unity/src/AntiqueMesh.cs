/*
 * Holds the parts of one cleanable antique and the cleaning state they share: render textures, a
 * compute buffer, the remaining completion value, and per-type mask textures plus material and EQ
 * channel tables built from serialized lists. Init must run before the parts are used; it stores
 * the textures, registers every part, puts the clear texture on their shared materials and then
 * initializes each part with this object. Cleaning progress arrives through the Completion setter,
 * which raises OnClear once the value hits exactly zero. The Save methods write textures to PNG
 * files in play mode only.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Antique.Utils.Extensions;
using UnityEngine.Events;

public class AntiqueMesh : MonoBehaviour
{
    [SerializeField] private List<AntiqueMesh_Part> parts;
    [SerializeField] private int texResolution = 256;
    private List<MeshRenderer> meshRenderers = new List<MeshRenderer>();

    // Key 로 GameObject 를, Value로 상위 오브젝트인 Mesh_Part 를 가진다.
    Dictionary<GameObject, AntiqueMesh_Part> meshDict = new Dictionary<GameObject, AntiqueMesh_Part>();
    /// <summary>
    /// Start overwrites this with MaxCompletion.
    /// </summary>
    private float completion = 99999f;
    private RenderTexture targetRT;
    private RenderTexture paintRT;

    [SerializeField] 
    private UnityEvent onClear;
    public UnityEvent OnClear => onClear;
    
    public ComputeBuffer CompletionBuffer { get; set; }

    /// <summary>
    /// 남아있는 진행도(0까지 도달해야 함)
    /// </summary>
    public float Completion
    {
        get => completion;
        set
        {
            completion = value;
            // The complete flag makes OnClear fire at most once, and only when exactly 0 is set; a
            // value such as 0.001 or a negative value does not trigger it.
            if (!complete && completion == 0f)
            {
                complete = true;
                onClear?.Invoke();
            }
        }
    }

    /// <summary>
    /// Completion의 최대치
    /// </summary>
    public float MaxCompletion { get; set; }

    public RenderTexture TargetRT
    {
        get => targetRT;
        set => targetRT = value;
    }
    public RenderTexture PaintRT
    {
        get => paintRT;
        set => paintRT = value;
    }
    
    public int TexResolution => texResolution;
    public List<MeshRenderer> MeshRenderers
    {
        get
        {
            // Filled lazily from the parts' renderers the first time it is read while empty.
            if (meshRenderers is null || meshRenderers.Count == 0)
            {
                meshRenderers = parts.Select(n => n.MeshRenderer).ToList();
            }
            return meshRenderers;
        }
    }
    public List<AntiqueMesh_Part> Parts => parts;
    
    [SerializeField]
    private List<MaskTexPair> initialMaskTex;
    /// <summary>
    /// Builds a new dictionary from the serialized list on every access; a repeated key in the list
    /// makes ToDictionary throw.
    /// </summary>
    public IReadOnlyDictionary<CleaningTextureType, Texture2D> InitialMaskTex => initialMaskTex.ToDictionary(
        item => item.Key, // 키 선택
        item => item.Value);    // 값 선택
    public Texture2D this[CleaningTextureType type]
    {
        get
        {
            if (!InitialMaskTex.ContainsKey(type))
            {
                return null;
            }
            return InitialMaskTex[type];
        }
        // Only adds a pair for a type that is missing; for a type already present, the stored
        // texture is left unchanged.
        set
        {
            if (!InitialMaskTex.ContainsKey(type))
            {
                initialMaskTex.Add(new MaskTexPair
                {
                    Key = type,
                    Value = value
                });
                return;
            }
        }
    }

    [SerializeField]
    private List<MaterialTexPair> materialTexDict;
    public IReadOnlyDictionary<TextureChannel, AntiqueMaterialType> MaterialTexDict => materialTexDict.ToDictionary(
        item => item.Key,
        item => item.Value);
    [SerializeField]
    private List<EQTexPair> eqTexDict;
    public IReadOnlyDictionary<TextureChannel, string> EQTexDict => eqTexDict.ToDictionary(
        item => item.Key,
        item => item.Value);
    public MeshRenderer this[GameObject obj]
    {
        get
        {
            // The lookup table fills from parts on first use when empty, so it works even before
            // Init.
            if (meshDict.Count == 0 && parts is not null)
            {
                foreach (var item in parts)
                {
                    meshDict.Add(item.gameObject, item);
                }
            }
            
            if (meshDict.ContainsKey(obj))
            {
                return meshDict[obj].MeshRenderer;
            }
            return null;
        }
    }

    public void Init(RenderTexture targetRT, RenderTexture paintRT, ComputeBuffer computeBuffer)
    {
        this.targetRT = targetRT;
        this.paintRT = paintRT;
        // Read through the indexer, so a missing ClearTex entry yields null and the texture
        // assignment below is skipped.
        Texture2D clearTex = this[CleaningTextureType.ClearTex];
        
        // 각 오브젝트 별로 value가 다르기 때문에 material 문제가 발생한다.
        foreach (var item in parts)
        {
            if (!meshDict.ContainsKey(item.gameObject))
            {
                meshDict.Add(item.gameObject, item);
            }
            if (clearTex)
            {
                // sharedMaterial changes the material used by every renderer sharing it, not a
                // per-renderer copy.
                item.MeshRenderer.sharedMaterial.SetTexture("_ClearTexture", clearTex);
            }
        }
        // A second loop, so every part is registered and textured before any Initialize call runs.
        foreach (var item in parts)
        {
            item.Initialize(this);
        }
        CompletionBuffer = computeBuffer;
    }

    private bool complete;

    void Start()
    {
        // Writes the field directly, bypassing the setter's clear check.
        completion = MaxCompletion;
    }
    
    public bool HasInitialMaskTex(CleaningTextureType type)
    {
        if (!InitialMaskTex.ContainsKey(type))
        {
            return false;
        }
        if (InitialMaskTex[type] == null)
        {
            return false;
        }
        return true;
    }

    void OnDestroy()
    {
        // This object releases the compute buffer handed to Init when it is destroyed.
        CompletionBuffer?.Release();
    }

    public void SaveClearTexture()
    {
        if (Application.isPlaying == false) return;
        
        // The files are named from the selected antique's name in GameManager and this object's
        // name, inside the folder and name pattern ClearTexUtils builds.
        Texture2D newTex = ClearTexUtils.GetClearTexture(targetRT);
        string antiqueName = GameManager.Instance.SelectedAntique.antiqueName.ToString();
        ClearTexUtils.SaveClearProcessedTex(newTex, ClearTexUtils.GetProcessTexture(newTex), antiqueName, gameObject.name);
    }

    public void SaveRT()
    {
        if (Application.isPlaying == false) return;

        Texture2D newTex = targetRT.ToTexture2D(TextureFormat.RGB24);
        // Pixel (0, 0) is forced black before saving, as GetClearTexture also does.
        newTex.SetPixel(0, 0, Color.black);
        newTex.Apply();
        string antiqueName = GameManager.Instance.SelectedAntique.antiqueName.ToString();
        ClearTexUtils.SaveRT(newTex, antiqueName, gameObject.name);
    }

    public void SaveClearTextureBasedRT()
    {
        if (Application.isPlaying == false) return;
    }

    public List<AntiqueMesh_Part> GetAntiqueMeshParts()
    {
        return parts;
    }
}
