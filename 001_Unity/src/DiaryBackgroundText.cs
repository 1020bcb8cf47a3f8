/*
 * Makes a highlighted copy of another text. At start it copies the target's position, size and
 * font size, nudges itself sideways by the target's alignment and stretches horizontally. After
 * that, every fixed step it mirrors the target's string wrapped in a mark tag of its own colour
 * and follows any font change.
 */
using TMPro;
using UnityEngine;

public class DiaryBackgroundText : MonoBehaviour
{
    [SerializeField] private TMP_Text text;
    [SerializeField] private float moveDist = 20f;
    [SerializeField] private float scaleX = 1.07f;
    [SerializeField] private Color color;
    [SerializeField] private TMP_Text targetText;

    private void Start()
    {
        var rectTransform = text.transform as RectTransform;
        var targetRectTransform = targetText.transform as RectTransform;
        rectTransform.anchoredPosition = targetRectTransform.anchoredPosition;
        rectTransform.sizeDelta = targetRectTransform.sizeDelta;
        var newPos = (Vector3)rectTransform.anchoredPosition;
        // Alignment is matched by enum name, so any value containing Left (such as TopLeft) shifts
        // left by moveDist; names with neither Left nor Right stay in place.
        if (targetText.alignment.ToString().Contains("Left"))
        {
            newPos.x -= moveDist;
        }
        else if (targetText.alignment.ToString().Contains("Right"))
        {
            newPos.x += moveDist;
        }
        rectTransform.anchoredPosition = newPos;
        rectTransform.localScale = new Vector3(scaleX, 1f, 1f);
        text.fontSize = targetText.fontSize;
        text.color = color;
    }

    private void FixedUpdate()
    {
        text.text = "<mark=#" + ColorUtility.ToHtmlStringRGB(color) + ">" + targetText.text + "</mark>";
        if(text.font != targetText.font)
        {
            text.font = targetText.font;
        }
    }
}
