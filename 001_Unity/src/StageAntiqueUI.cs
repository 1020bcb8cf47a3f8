using ObjectImageCapture;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The chapter screen's picture of a stage's antique: clean once cleared, dirty while under way,
/// the locked picture before that.
/// </summary>
public class StageAntiqueUI : MonoBehaviour
{
    [SerializeField] private Image image;

    public void Clear(AntiqueData data)
    {
        image.sprite = data.GetSprite(CaptureStep.Clean);
    }

    public void Progress(AntiqueData data)
    {
        image.sprite = data.GetSprite(CaptureStep.Dirty);
    }

    public void Locked(AntiqueData data)
    {
        image.sprite = data.GetSprite(CaptureStep.Locked);
    }
}
