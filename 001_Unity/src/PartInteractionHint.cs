/*
 * Blinks a part's outline and overlay as a hint. The blink starts once the reported completion
 * rises above targetCompletion and the part has stayed untriggered for waitDuration seconds.
 * SetCompletion receives completion through the OnCompletionChanged event. Update then drives
 * BlinkUpdate, which ramps the alpha of two outline colours and one overlay colour along
 * alternating curves. Alphas are scaled by the values the materials had at Start. Hovering pauses
 * the blink, and once On or Off has run the hint stops for good.
 */
using System.Collections.Generic;
using UnityEngine;

public class PartInteractionHint : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    float waitDuration = 1;
    [SerializeField]
    float blinkDuration = 0.75f;
    [SerializeField]
    float targetCompletion;
    float curCompletion;
    bool triggered;
    float waitTimer;
    [SerializeField]
    AntiquePart antiquePart;
    [SerializeField]
    OutlineControl outlineControl;

    [SerializeField]
    MeshRenderer outlineRenderer;
    [SerializeField]
    MeshRenderer overlayRenderer;

    [SerializeField]
    AnimationCurve blinkInCurve;
    [SerializeField]
    AnimationCurve blinkOutCurve;

    float blinkTimer;
    bool overlayActive;

    bool mouseEnter;

    readonly string OUTLINE_COLOR1_HASH = "_OutlineColorA";
    readonly string OUTLINE_COLOR2_HASH = "_OutlineColorB";
    readonly string OVERLAY_COLOR_HASH = "_Color";

    Dictionary<string, float> maxOpacityDict = new Dictionary<string, float>();

    private void Awake()
    {
        EventManager<float>.StartListening(EventName.OnCompletionChanged, SetCompletion);
    }
    private void Start()
    {
        antiquePart.OnMouseEnterAction.AddListener(MouseEnter);
        antiquePart.OnMouseExitAction.AddListener(MouseExit);

        void SaveMaxAlpha(MeshRenderer renderer, string name)
        {
            int id = Shader.PropertyToID(name);
            Color color = renderer.material.GetColor(id);
            // Dictionary.Add throws on a repeated name, so each property can be saved only once.
            maxOpacityDict.Add(name, color.a);
        }
        SaveMaxAlpha(outlineRenderer, OUTLINE_COLOR1_HASH);
        SaveMaxAlpha(outlineRenderer, OUTLINE_COLOR2_HASH);
        SaveMaxAlpha(overlayRenderer, OVERLAY_COLOR_HASH);
    }
    private void Update()
    {
        if (triggered || curCompletion <= targetCompletion)
        {
            return;
        }

        // The wait timer is never reset, so after the first wait, moving the mouse off the part
        // resumes blinking at once.
        waitTimer += Time.deltaTime;
        if (waitTimer > waitDuration)
        {
            if (mouseEnter)
            {
                return;
            }
            BlinkUpdate();
        }
    }
    private void BlinkUpdate()
    {
        blinkTimer += Time.deltaTime;

        // t runs from 0 to 1 over blinkDuration: with 0.75, the first 0.75 s follow blinkInCurve,
        // the next 0.75 s blinkOutCurve, and so on.
        float t = blinkTimer / blinkDuration;
        outlineControl.ActiveOutline();

        if(overlayActive) t = blinkOutCurve.Evaluate(t);
        else t = blinkInCurve.Evaluate(t);

        ChangeAlpha(outlineRenderer, OUTLINE_COLOR1_HASH, t);
        ChangeAlpha(outlineRenderer, OUTLINE_COLOR2_HASH, t);
        ChangeAlpha(overlayRenderer, OVERLAY_COLOR_HASH, t);

        if (blinkTimer >= blinkDuration)
        {
            overlayActive = !overlayActive;
            blinkTimer = 0;
        }
    }
    private void ChangeAlpha(MeshRenderer renderer, string name, float t)
    {
        int id = Shader.PropertyToID(name);
        Color color = renderer.material.GetColor(id);
        if (maxOpacityDict.ContainsKey(name))
        {
            // Example: a saved alpha of 0.6 and t of 0.5 give 0.3; a name that was never saved
            // uses t as is.
            t *= maxOpacityDict[name];
        }
        color.a = t;
        renderer.material.SetColor(id, color);
    }
    private void SetCompletion(float completion)
    {
        curCompletion = completion;
    }
    public void On()
    {
        if (!triggered)
        {
            outlineControl.ActiveOutline();
            ChangeAlpha(outlineRenderer, OUTLINE_COLOR1_HASH, 1);
            ChangeAlpha(outlineRenderer, OUTLINE_COLOR2_HASH, 1);
            ChangeAlpha(overlayRenderer, OVERLAY_COLOR_HASH, 1);
        }
        triggered = true;
    }

    public void Off()
    {
        triggered = true;
    }

    void MouseEnter()
    {
        mouseEnter = true;

        if (!triggered)
        {
            outlineControl.ActiveOutline();
        }
    }
    void MouseExit()
    {
        mouseEnter = false;
        blinkTimer = 0;
        // Resetting these makes the blink restart from the beginning of the in-curve after the
        // hover ends.
        overlayActive = false;
    }
    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnCompletionChanged, SetCompletion);
    }
}
