/*
 * Every frame copies targetText's font and text into markText, wrapped in a TMP mark tag of
 * markColor, drawing a highlight behind the target text.
 */
using TMPro;
using UnityEngine;

public class MarkText : MonoBehaviour
{
    [SerializeField] private TMP_Text markText;
    [SerializeField] private TMP_Text targetText;
    [SerializeField] private Color markColor;
    private void Start()
    {
        markText.color = markColor;
    }
    void Update()
    {
        if (markText.font != targetText.font)
            markText.font = targetText.font;

        markText.text = $"<mark=#{ColorUtility.ToHtmlStringRGB(markColor)}>" + targetText.text + "</mark>";

    }
}
