// Stand-in for UnityEngine.InputSystem.Pointer and Mouse: position, delta, scroll and buttons, fed by the stand-in's MoveTo/Press/Scroll.
using System;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.LowLevel;

namespace UnityEngine.InputSystem
{
    public class Pointer : InputDevice
    {
        public Vector2Control position { get; private set; }

        public DeltaControl delta { get; private set; }

        public Pointer()
        {
            m_Layout = "Pointer";
            m_Name = "Pointer";
            position = AddControl<Vector2Control>(this, "position", "Position");
            position.m_Usages = new[] { "Point" };
            position.m_Noisy = true;
            delta = AddControl<DeltaControl>(this, "delta", "Delta");
            delta.m_Noisy = true;
        }
    }

    public class Mouse : Pointer
    {
        internal static Mouse s_CurrentMouse;

        public DeltaControl scroll { get; private set; }

        public ButtonControl leftButton { get; private set; }

        public ButtonControl rightButton { get; private set; }

        public ButtonControl middleButton { get; private set; }

        public ButtonControl forwardButton { get; private set; }

        public ButtonControl backButton { get; private set; }

        public static Mouse current
        {
            get
            {
                InputSystem.EnsureInitialized();
                return s_CurrentMouse;
            }
        }

        public Mouse()
        {
            m_Layout = "Mouse";
            m_Name = "Mouse";
            scroll = AddControl<DeltaControl>(this, "scroll", "Scroll");
            leftButton = AddControl<ButtonControl>(this, "leftButton", "Left Button", "LMB");
            leftButton.m_Usages = new[] { "PrimaryAction" };
            rightButton = AddControl<ButtonControl>(this, "rightButton", "Right Button", "RMB");
            rightButton.m_Usages = new[] { "SecondaryAction" };
            middleButton = AddControl<ButtonControl>(this, "middleButton", "Middle Button", "MMB");
            forwardButton = AddControl<ButtonControl>(this, "forwardButton", "Forward");
            backButton = AddControl<ButtonControl>(this, "backButton", "Back");
        }

        /// <summary>
        /// Here base.MakeCurrent reaches InputDevice's empty method, so only Mouse.current is set.
        /// In Unity, Pointer.MakeCurrent also makes the mouse Pointer.current.
        /// </summary>
        public override void MakeCurrent()
        {
            base.MakeCurrent();
            s_CurrentMouse = this;
        }

        internal override void OnRemoved()
        {
            base.OnRemoved();
            if ((object)s_CurrentMouse == this)
            {
                s_CurrentMouse = FindReplacement<Mouse>(this);
            }
        }

        // ---- stand-in only: feeding the mouse (applied by the next InputSystem.Update) ----

        // Moves the pointer to a screen position (pixels); the move adds to this frame's delta.
        public void MoveTo(Vector2 screenPosition)
        {
            QueueEvent(s =>
            {
                Vector2 old = position.ReadRaw(s);
                position.WriteObject(s, screenPosition);
                AddDelta(s, screenPosition - old);
            });
        }

        public void MoveBy(Vector2 motion)
        {
            QueueEvent(s =>
            {
                Vector2 old = position.ReadRaw(s);
                position.WriteObject(s, old + motion);
                AddDelta(s, motion);
            });
        }

        // Adds to this frame's scroll (y positive is up).
        public void Scroll(Vector2 amount)
        {
            QueueEvent(s =>
            {
                scroll.x.WriteObject(s, scroll.x.ReadFrom(s) + amount.x);
                scroll.y.WriteObject(s, scroll.y.ReadFrom(s) + amount.y);
            });
        }

        public void Press(MouseButton button)
        {
            SetValue(Button(button), 1f);
        }

        public void Release(MouseButton button)
        {
            SetValue(Button(button), 0f);
        }

        private void AddDelta(float[] s, Vector2 motion)
        {
            delta.x.WriteObject(s, delta.x.ReadFrom(s) + motion.x);
            delta.y.WriteObject(s, delta.y.ReadFrom(s) + motion.y);
        }

        private ButtonControl Button(MouseButton button)
        {
            switch (button)
            {
                case MouseButton.Left:
                    return leftButton;
                case MouseButton.Right:
                    return rightButton;
                case MouseButton.Middle:
                    return middleButton;
                case MouseButton.Forward:
                    return forwardButton;
                case MouseButton.Back:
                    return backButton;
                default:
                    throw new ArgumentOutOfRangeException(nameof(button));
            }
        }
    }
}
