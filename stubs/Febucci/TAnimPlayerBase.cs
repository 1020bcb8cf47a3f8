// Stand-in for Febucci.UI.Core.TAnimPlayerBase: the typewriter that reveals a TextAnimator's text a character at a time and raises its events.
using Febucci.UI.Core.Parsing;
using UnityEngine;
using UnityEngine.Events;

namespace Febucci.UI.Core
{
    public abstract class TAnimPlayerBase : MonoBehaviour
    {
        public UnityEvent onTypewriterStart = new UnityEvent();
        public UnityEvent onTextShowed = new UnityEvent();
        public UnityEvent<char> onCharacterVisible = new UnityEvent<char>();
        public UnityEvent onWaitStart = new UnityEvent();
        public UnityEvent onWaitEnd = new UnityEvent();

        // Seconds between two characters.
        public float waitForNormalChars = 0.03f;

        private TextAnimator animator;
        private ParsedText parsed = new ParsedText();
        private int visible;
        private int markerCursor;
        private bool typing;
        private bool stopped;
        private bool waiting;
        private float waitRemaining;
        private float timer;
        private float nextDelay;
        // Bumped whenever the run is replaced or ended, so a handler that does so stops the loop.
        private int run;

        public TextAnimator textAnimator
        {
            get
            {
                if (!animator)
                {
                    animator = GetComponent<TextAnimator>();
                    if (!animator)
                    {
                        animator = gameObject.AddComponent<TextAnimator>();
                    }
                }
                return animator;
            }
        }

        // Puts the text (tags left out) on the TextMeshPro text, hidden, and starts typing it from the next frame.
        public void ShowText(string text)
        {
            run++;
            parsed = TagParser.Parse(text);
            textAnimator.SetText(parsed.shown, 0);
            // Typing always starts on ShowText here, whereas Text Animator starts it on ShowText
            // only when its typewriter start mode asks for that.
            BeginTyping(0);
        }

        // Shows what is left at once, raising the events not reached yet, then onTextShowed.
        public void SkipTypewriter()
        {
            if (!typing)
            {
                return;
            }
            int current = ++run;
            while (markerCursor < parsed.markers.Count)
            {
                TagMarker marker = parsed.markers[markerCursor++];
                if (!marker.isWait)
                {
                    textAnimator.RaiseEvent(marker.message);
                    if (current != run)
                    {
                        return;
                    }
                }
            }
            Finish();
        }

        // Goes on typing after StopShowingText, or types the current text again once it has disappeared.
        public void StartShowingText()
        {
            if (typing)
            {
                stopped = false;
                return;
            }
            if (visible < parsed.shown.Length)
            {
                run++;
                BeginTyping(visible);
            }
        }

        // Holds the typewriter where it is until StartShowingText.
        public void StopShowingText()
        {
            if (typing)
            {
                stopped = true;
            }
        }

        // Ends any typing and hides the whole text (at once: the stand-in has no disappearance effect).
        public void StartDisappearingText()
        {
            run++;
            typing = false;
            stopped = false;
            waiting = false;
            visible = 0;
            textAnimator.SetVisibleCharacters(0);
        }

        private void BeginTyping(int from)
        {
            visible = from;
            markerCursor = 0;
            while (markerCursor < parsed.markers.Count && parsed.markers[markerCursor].index < from)
            {
                markerCursor++;
            }
            typing = true;
            stopped = false;
            waiting = false;
            timer = 0f;
            nextDelay = 0f;
            onTypewriterStart.Invoke();
        }

        private void Update()
        {
            if (!typing || stopped)
            {
                return;
            }
            int current = run;
            float deltaTime = Time.deltaTime;
            if (waiting)
            {
                waitRemaining -= deltaTime;
                if (waitRemaining > 0f)
                {
                    return;
                }
                waiting = false;
                deltaTime = -waitRemaining;
                timer = nextDelay;
                onWaitEnd.Invoke();
                if (current != run || stopped)
                {
                    return;
                }
            }
            timer += deltaTime;
            while (true)
            {
                while (markerCursor < parsed.markers.Count && parsed.markers[markerCursor].index <= visible)
                {
                    TagMarker marker = parsed.markers[markerCursor++];
                    if (marker.isWait)
                    {
                        waiting = true;
                        waitRemaining = marker.seconds;
                        onWaitStart.Invoke();
                        return;
                    }
                    textAnimator.RaiseEvent(marker.message);
                    if (current != run || stopped)
                    {
                        return;
                    }
                }
                if (visible >= parsed.shown.Length)
                {
                    Finish();
                    return;
                }
                if (timer < nextDelay)
                {
                    return;
                }
                timer -= nextDelay;
                // Every character waits the same delay here, whereas Text Animator's typewriter by
                // character can also wait longer after punctuation.
                nextDelay = Mathf.Max(0f, waitForNormalChars);
                visible++;
                textAnimator.SetVisibleCharacters(visible);
                onCharacterVisible.Invoke(parsed.shown[visible - 1]);
                if (current != run || stopped)
                {
                    return;
                }
            }
        }

        private void Finish()
        {
            run++;
            typing = false;
            stopped = false;
            waiting = false;
            visible = parsed.shown.Length;
            textAnimator.SetVisibleCharacters(TextAnimator.AllVisible);
            onTextShowed.Invoke();
        }
    }
}
