/*
 * Holds one dialogue character's name, tag colour, current side and emotion-to-sprite table, and
 * swaps the shown sprite when given an emotion name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueCharacter : MonoBehaviour
{
    [Serializable]
    public struct EmotionSprite
    {
        public EmotionType emotion;
        public Sprite sprite;
    }

    [SerializeField] string name;
    [SerializeField] Color nameTagColor;
    [SerializeField] CharacterPos position;
    [SerializeField] Image image;
    [SerializeField] List<EmotionSprite> emotionList;

    public string Name => name;
    public Color NameTagColor => nameTagColor;
    public CharacterPos Pos { get => position; set => position = value; }
    public CharacterPos FirstPos { get; private set; }

    public RectTransform RectTrn => transform as RectTransform;

    void Awake()
    {
    }

    /// <summary>
    /// Emotion names are trimmed and then parsed case-sensitively. An unknown name, or an emotion
    /// with no entry in the list, leaves the current sprite unchanged, because in that case Find
    /// returns a default entry whose sprite is null.
    /// </summary>
    public void ChangeEmotion(string emotion)
    {
        if (emotionList == null) return;

        emotion = emotion.Trim();

        if (Enum.TryParse<EmotionType>(emotion, out var result))
        {
            var sprite = emotionList.Find(x => x.emotion == result);

            if (sprite.sprite != null)
            {
                image.sprite = sprite.sprite;
            }
        }
    }

    public void UpdateFirstPos()
    {
        FirstPos = position;
    }
}
