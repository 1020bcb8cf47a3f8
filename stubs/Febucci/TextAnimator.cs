// Stand-in for Febucci.UI.TextAnimator: puts the parsed text on the TextMeshPro text of its GameObject and raises the text's events; no effect is animated.
using System;
using TMPro;
using UnityEngine;

namespace Febucci.UI
{
    public class TextAnimator : MonoBehaviour
    {
        internal const int AllVisible = 99999;

        private TMP_Text tmpText;
        private bool missingTextLogged;

        // Raised with the text of an event tag (<?play door> gives "play door") when the typewriter reaches it.
        public event Action<string> onEvent;

        internal TMP_Text TmpText
        {
            get
            {
                if (!tmpText)
                {
                    tmpText = GetComponent<TMP_Text>();
                    if (!tmpText && !missingTextLogged)
                    {
                        missingTextLogged = true;
                        Debug.LogError("TextAnimator needs a TextMeshPro text on the same GameObject.", this);
                    }
                }
                return tmpText;
            }
        }

        internal void SetText(string shown, int visibleCharacters)
        {
            TMP_Text text = TmpText;
            if (text)
            {
                text.text = shown;
                text.maxVisibleCharacters = visibleCharacters;
            }
        }

        internal void SetVisibleCharacters(int visibleCharacters)
        {
            TMP_Text text = TmpText;
            if (text)
            {
                text.maxVisibleCharacters = visibleCharacters;
            }
        }

        internal void RaiseEvent(string message)
        {
            Action<string> handler = onEvent;
            if (handler != null)
            {
                handler(message);
            }
        }
    }
}
