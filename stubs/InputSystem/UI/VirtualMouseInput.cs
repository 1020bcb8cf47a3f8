// Stand-in for UnityEngine.InputSystem.UI.VirtualMouseInput: a Mouse device moved each input update by a stick action, its left/right buttons by button actions, the cursor transform placed at its position.
using System;
using UnityEngine.InputSystem.LowLevel;

namespace UnityEngine.InputSystem.UI
{
    public class VirtualMouseInput : MonoBehaviour
    {
        [SerializeField] private RectTransform m_CursorTransform;
        [SerializeField] private float m_CursorSpeed = 400f;
        [SerializeField] private InputActionProperty m_StickAction;
        [SerializeField] private InputActionProperty m_LeftButtonAction;
        [SerializeField] private InputActionProperty m_RightButtonAction;

        [NonSerialized] private Mouse m_VirtualMouse;
        [NonSerialized] private double m_LastTime;
        [NonSerialized] private Action m_AfterUpdate;

        // Pixels per second at full stick deflection.
        public float cursorSpeed
        {
            // There is only a setter here, while Unity's VirtualMouseInput.cursorSpeed can also be
            // read.
            set { m_CursorSpeed = value; }
        }

        public InputActionProperty stickAction
        {
            get { return m_StickAction; }
        }

        public Mouse virtualMouse
        {
            get { return m_VirtualMouse; }
        }

        protected void OnEnable()
        {
            if (m_VirtualMouse == null)
            {
                m_VirtualMouse = InputSystem.AddDevice<Mouse>("VirtualMouse");
            }
            else if (!m_VirtualMouse.added)
            {
                InputSystem.AddDevice(m_VirtualMouse);
            }
            if (m_CursorTransform != null)
            {
                InputState.Change(m_VirtualMouse.position, m_CursorTransform.anchoredPosition);
            }
            m_LastTime = Time.realtimeSinceStartupAsDouble;
            if (m_AfterUpdate == null)
            {
                m_AfterUpdate = UpdateMotion;
            }
            InputSystem.onAfterUpdate += m_AfterUpdate;
            EnableAction(m_StickAction);
            EnableAction(m_LeftButtonAction);
            EnableAction(m_RightButtonAction);
        }

        protected void OnDisable()
        {
            if (m_AfterUpdate != null)
            {
                InputSystem.onAfterUpdate -= m_AfterUpdate;
            }
            if (m_VirtualMouse != null && m_VirtualMouse.added)
            {
                InputSystem.RemoveDevice(m_VirtualMouse);
            }
            DisableAction(m_StickAction);
            DisableAction(m_LeftButtonAction);
            DisableAction(m_RightButtonAction);
        }

        private static void EnableAction(InputActionProperty property)
        {
            InputAction action = property.action;
            if (action != null && !action.enabled)
            {
                action.Enable();
            }
        }

        private static void DisableAction(InputActionProperty property)
        {
            InputAction action = property.action;
            if (action != null && property.reference == null)
            {
                action.Disable();
            }
        }

        // Runs after each input update: moves the virtual mouse by stick * cursorSpeed * elapsed time, clamped to the screen, and mirrors the buttons.
        private void UpdateMotion()
        {
            if (m_VirtualMouse == null || !m_VirtualMouse.added)
            {
                return;
            }
            double now = Time.realtimeSinceStartupAsDouble;
            float elapsed = (float)(now - m_LastTime);
            m_LastTime = now;
            InputAction stick = m_StickAction.action;
            Vector2 value = stick != null && stick.enabled ? stick.ReadValue<Vector2>() : Vector2.zero;
            if (value.sqrMagnitude > 0f && elapsed > 0f)
            {
                Vector2 current = m_VirtualMouse.position.ReadValue();
                Vector2 delta = value * (m_CursorSpeed * elapsed);
                Vector2 next = current + delta;
                next.x = Mathf.Clamp(next.x, 0f, Screen.width);
                next.y = Mathf.Clamp(next.y, 0f, Screen.height);
                InputState.Change(m_VirtualMouse.position, next);
                InputState.Change(m_VirtualMouse.delta, next - current);
                if (m_CursorTransform != null)
                {
                    m_CursorTransform.anchoredPosition = next;
                }
            }
            // Only the left and right buttons are mirrored, whereas Unity's VirtualMouseInput also
            // drives the middle, forward and back buttons and the scroll wheel from their own
            // actions.
            MirrorButton(m_LeftButtonAction, m_VirtualMouse.leftButton);
            MirrorButton(m_RightButtonAction, m_VirtualMouse.rightButton);
        }

        private static void MirrorButton(InputActionProperty property, Controls.ButtonControl button)
        {
            InputAction action = property.action;
            if (action == null || !action.enabled)
            {
                return;
            }
            bool pressed = action.IsPressed();
            if (pressed != button.isPressed)
            {
                InputState.Change(button, pressed ? 1f : 0f);
            }
        }
    }
}
