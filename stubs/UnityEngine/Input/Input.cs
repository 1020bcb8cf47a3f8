// Stand-in for UnityEngine.Input, the legacy input manager: keys, mouse buttons, mouse position and the Horizontal/Vertical axes, read from the stand-in Input System devices.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;
using Key = UnityEngine.InputSystem.Key;
using Keyboard = UnityEngine.InputSystem.Keyboard;
using Mouse = UnityEngine.InputSystem.Mouse;
using Gamepad = UnityEngine.InputSystem.Gamepad;
using InputDevice = UnityEngine.InputSystem.InputDevice;

namespace UnityEngine
{
    public static class Input
    {
        private const float AxisSensitivity = 3f;
        private const float AxisGravity = 3f;
        private const float JoystickDead = 0.19f;

        private sealed class KeyAxis
        {
            public Key[] negative;
            public Key[] positive;
            public bool vertical;
            public float value;
        }

        private static readonly Dictionary<KeyCode, Key> s_Keys = BuildKeyTable();
        private static readonly Dictionary<string, KeyAxis> s_Axes = new Dictionary<string, KeyAxis>
        {
            { "Horizontal", new KeyAxis { negative = new[] { Key.LeftArrow, Key.A }, positive = new[] { Key.RightArrow, Key.D } } },
            { "Vertical", new KeyAxis { negative = new[] { Key.DownArrow, Key.S }, positive = new[] { Key.UpArrow, Key.W }, vertical = true } }
        };

        // The (first) system mouse, not a virtual one, in screen pixels.
        public static Vector3 mousePosition
        {
            get
            {
                Mouse mouse = SystemMouse();
                if (mouse == null)
                {
                    return Vector3.zero;
                }
                Vector2 position = mouse.position.ReadValue();
                return new Vector3(position.x, position.y, 0f);
            }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            ButtonControl control = Control(key);
            return control != null && control.wasPressedThisFrame;
        }

        public static bool GetMouseButtonDown(int button)
        {
            ButtonControl control = MouseButton(button);
            return control != null && control.wasPressedThisFrame;
        }

        public static bool GetMouseButtonUp(int button)
        {
            ButtonControl control = MouseButton(button);
            return control != null && control.wasReleasedThisFrame;
        }

        // "Horizontal" / "Vertical": arrow keys and A/D, W/S, smoothed (sensitivity 3, gravity 3, snap), or the gamepad's left stick.
        public static float GetAxis(string axisName)
        {
            KeyAxis axis;
            if (axisName == null || !s_Axes.TryGetValue(axisName, out axis))
            {
                throw new ArgumentException("Input Axis " + axisName + " is not setup.");
            }
            float joystick = JoystickValue(axis);
            return Math.Abs(joystick) > Math.Abs(axis.value) ? joystick : axis.value;
        }

        // ---- stand-in internals ----

        // Called each frame after the Input System update: moves the smoothed key axes.
        internal static void OnFrameUpdated()
        {
            float step = Time.unscaledDeltaTime;
            foreach (KeyAxis axis in s_Axes.Values)
            {
                float target = (AnyHeld(axis.positive) ? 1f : 0f) - (AnyHeld(axis.negative) ? 1f : 0f);
                if (target != 0f)
                {
                    if (axis.value * target < 0f)
                    {
                        axis.value = 0f;
                    }
                    axis.value = Mathf.MoveTowards(axis.value, target, AxisSensitivity * step);
                }
                else
                {
                    axis.value = Mathf.MoveTowards(axis.value, 0f, AxisGravity * step);
                }
            }
        }

        internal static void ResetState()
        {
            foreach (KeyAxis axis in s_Axes.Values)
            {
                axis.value = 0f;
            }
        }

        private static Mouse SystemMouse()
        {
            foreach (InputDevice device in InputSystem.InputSystem.devices)
            {
                Mouse mouse = device as Mouse;
                if (mouse != null && mouse.native)
                {
                    return mouse;
                }
            }
            return Mouse.current;
        }

        private static ButtonControl Control(KeyCode key)
        {
            if (key >= KeyCode.Mouse0 && key <= KeyCode.Mouse6)
            {
                return MouseButton(key - KeyCode.Mouse0);
            }
            Key mapped;
            Keyboard keyboard = Keyboard.current;
            if (keyboard == null || !s_Keys.TryGetValue(key, out mapped))
            {
                // KeyCodes missing from the table, such as the joystick button codes, read as
                // never pressed in this stub, whereas Unity reads joystick buttons from connected
                // joysticks.
                return null;
            }
            return keyboard[mapped];
        }

        private static ButtonControl MouseButton(int button)
        {
            Mouse mouse = SystemMouse();
            if (mouse == null)
            {
                return null;
            }
            switch (button)
            {
                case 0:
                    return mouse.leftButton;
                case 1:
                    return mouse.rightButton;
                case 2:
                    return mouse.middleButton;
                case 3:
                    return mouse.backButton;
                case 4:
                    return mouse.forwardButton;
                // Mouse5 and Mouse6 (buttons 5 and 6) never read as pressed in this stub, while
                // Unity reports them on mice that have those buttons.
                default:
                    return null;
            }
        }

        private static bool AnyHeld(Key[] keys)
        {
            Keyboard keyboard = Keyboard.current;
            if (keyboard == null)
            {
                return false;
            }
            foreach (Key key in keys)
            {
                if (keyboard[key].isPressed)
                {
                    return true;
                }
            }
            return false;
        }

        private static float JoystickValue(KeyAxis axis)
        {
            Gamepad gamepad = Gamepad.current;
            if (gamepad == null)
            {
                return 0f;
            }
            float value = axis.vertical ? gamepad.leftStick.y.ReadValue() : gamepad.leftStick.x.ReadValue();
            return Math.Abs(value) < JoystickDead ? 0f : value;
        }

        private static Dictionary<KeyCode, Key> BuildKeyTable()
        {
            Dictionary<KeyCode, Key> table = new Dictionary<KeyCode, Key>
            {
                { KeyCode.Space, Key.Space }, { KeyCode.Return, Key.Enter }, { KeyCode.Tab, Key.Tab },
                { KeyCode.BackQuote, Key.Backquote }, { KeyCode.Quote, Key.Quote }, { KeyCode.Semicolon, Key.Semicolon },
                { KeyCode.Comma, Key.Comma }, { KeyCode.Period, Key.Period }, { KeyCode.Slash, Key.Slash },
                { KeyCode.Backslash, Key.Backslash }, { KeyCode.LeftBracket, Key.LeftBracket }, { KeyCode.RightBracket, Key.RightBracket },
                { KeyCode.Minus, Key.Minus }, { KeyCode.Equals, Key.Equals }, { KeyCode.LeftShift, Key.LeftShift },
                { KeyCode.RightShift, Key.RightShift }, { KeyCode.LeftAlt, Key.LeftAlt }, { KeyCode.RightAlt, Key.RightAlt },
                { KeyCode.AltGr, Key.RightAlt }, { KeyCode.LeftControl, Key.LeftCtrl }, { KeyCode.RightControl, Key.RightCtrl },
                { KeyCode.LeftWindows, Key.LeftMeta }, { KeyCode.RightWindows, Key.RightMeta }, { KeyCode.LeftCommand, Key.LeftMeta },
                { KeyCode.RightCommand, Key.RightMeta }, { KeyCode.Menu, Key.ContextMenu }, { KeyCode.Escape, Key.Escape },
                { KeyCode.LeftArrow, Key.LeftArrow }, { KeyCode.RightArrow, Key.RightArrow }, { KeyCode.UpArrow, Key.UpArrow },
                { KeyCode.DownArrow, Key.DownArrow }, { KeyCode.Backspace, Key.Backspace }, { KeyCode.PageDown, Key.PageDown },
                { KeyCode.PageUp, Key.PageUp }, { KeyCode.Home, Key.Home }, { KeyCode.End, Key.End }, { KeyCode.Insert, Key.Insert },
                { KeyCode.Delete, Key.Delete }, { KeyCode.CapsLock, Key.CapsLock }, { KeyCode.Numlock, Key.NumLock },
                { KeyCode.Print, Key.PrintScreen }, { KeyCode.ScrollLock, Key.ScrollLock }, { KeyCode.Pause, Key.Pause },
                { KeyCode.KeypadEnter, Key.NumpadEnter }, { KeyCode.KeypadDivide, Key.NumpadDivide },
                { KeyCode.KeypadMultiply, Key.NumpadMultiply }, { KeyCode.KeypadPlus, Key.NumpadPlus },
                { KeyCode.KeypadMinus, Key.NumpadMinus }, { KeyCode.KeypadPeriod, Key.NumpadPeriod }, { KeyCode.KeypadEquals, Key.NumpadEquals }
            };
            for (int i = 0; i < 26; i++)
            {
                table[KeyCode.A + i] = Key.A + i;
            }
            for (int i = 0; i < 12; i++)
            {
                table[KeyCode.F1 + i] = Key.F1 + i;
            }
            for (int i = 0; i <= 9; i++)
            {
                table[KeyCode.Keypad0 + i] = Key.Numpad0 + i;
                table[KeyCode.Alpha0 + i] = i == 0 ? Key.Digit0 : Key.Digit1 + (i - 1);
            }
            return table;
        }
    }
}
