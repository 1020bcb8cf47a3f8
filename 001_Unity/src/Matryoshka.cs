/*
 * Runs a nested-doll antique as a sequence of meshes: only the first mesh starts visible, and
 * clearing mesh i plays the first clip of clearAnimations[i] and shows mesh i + 1. Update watches
 * the current mesh and switches highlighting to strong once its cleaned percentage reaches
 * highlightingStartPoint; advancing to the next mesh resets highlighting to default.
 */
using UnityEngine;

public class Matryoshka : AntiqueBase
{
    [SerializeField]
    private Animation[] clearAnimations;

    protected override void OnStart()
    {
        base.OnStart();

        for (int i = 0; i < clearAnimations.Length; i++)
        {
            // Meshes past the animation count get no listeners, and animations past the mesh count
            // are ignored.
            if (i >= meshList.Count) break;

            // A copy of the loop index, so each listener keeps its own value rather than the
            // loop's final one.
            int curIdx = i;
            meshList[i].OnClear.AddListener(() =>
            {
                PlayClip(curIdx);
            });
            meshList[i].OnClear.AddListener(() =>
            {
                ActiveNextMatryoshka(curIdx);
            });
        }

        for (int i = 1; i < meshList.Count; i++)
        {
            if (i >= this.meshList.Count) break;
            
            var meshList = this.meshList[i].MeshRenderers;
            foreach (var mesh in meshList)
            {
                mesh.gameObject.SetActive(false);
            }
        }
    }

    private int curMatryoshka;
    [SerializeField]
    private float highlightingStartPoint = 99f;
    private bool highlightingOn; 
    void Update()
    {
        if (curMatryoshka >= AntiqueMeshes.Count)
        {
            return;
        }

        if (highlightingOn)
        {
            return;
        }
        
        float ratio = AntiqueMeshes[curMatryoshka].Completion / AntiqueMeshes[curMatryoshka].MaxCompletion;
        // Cleaned percentage: Completion 0.5 of MaxCompletion 100 gives 99.5, which reaches the
        // default 99.
        if (100 - ratio * 100f >= highlightingStartPoint)
        {
            highlightingOn = true;
            EventManager.TriggerEvent(EventName.OnSetHighlightingStrong);
        }
    }

    void PlayClip(int i)
    {
        if (i >= clearAnimations.Length) return;
        if (clearAnimations[i] == null) return;
        if (clearAnimations[i].GetClipCount() == 0) return;

        string clipName1 = "";
        // Only the first clip state enumerated from the Animation is played.
        foreach (AnimationState state in clearAnimations[i])
        {
            clipName1 = state.name;
            break;
        }
        clearAnimations[i].Play(clipName1);
    }

    void ActiveNextMatryoshka(int i)
    {
        // Clearing the last mesh changes nothing here, so curMatryoshka stays on that mesh.
        if (i + 1 >= this.meshList.Count) return;
        
        var meshList = this.meshList[i + 1].MeshRenderers;
        foreach (var mesh in meshList)
        {
            mesh.gameObject.SetActive(true);
        }

        curMatryoshka++;
        highlightingOn = false;
        EventManager.TriggerEvent(EventName.OnSetHighlightingDefault);
    }
}
