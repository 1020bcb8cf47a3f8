// Stand-in for UnityEngine.InputSystem.Gamepad: face/shoulder/stick buttons, triggers, sticks and d-pad, rumble motors that keep their speeds.
using System;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.LowLevel;

namespace UnityEngine.InputSystem
{
    public class Gamepad : InputDevice
    {
        internal static Gamepad s_Current;

        private float m_LowFrequencyMotorSpeed;
        private float m_HighFrequencyMotorSpeed;

        public ButtonControl buttonSouth { get; private set; }

        public ButtonControl buttonNorth { get; private set; }

        public ButtonControl buttonEast { get; private set; }

        public ButtonControl buttonWest { get; private set; }

        public ButtonControl leftShoulder { get; private set; }

        public ButtonControl rightShoulder { get; private set; }

        public ButtonControl leftTrigger { get; private set; }

        public ButtonControl rightTrigger { get; private set; }

        public ButtonControl leftStickButton { get; private set; }

        public ButtonControl rightStickButton { get; private set; }

        public ButtonControl startButton { get; private set; }

        public ButtonControl selectButton { get; private set; }

        public StickControl leftStick { get; private set; }

        public StickControl rightStick { get; private set; }

        public DpadControl dpad { get; private set; }

        public static Gamepad current
        {
            get
            {
                InputSystem.EnsureInitialized();
                return s_Current;
            }
        }

        public Gamepad()
        {
            m_Layout = "Gamepad";
            m_Name = "Gamepad";
            dpad = AddControl<DpadControl>(this, "dpad", "D-Pad");
            buttonSouth = Button("buttonSouth", "Button South", "A", "a", "cross");
            buttonSouth.m_Usages = new[] { "PrimaryAction", "Submit" };
            buttonWest = Button("buttonWest", "Button West", "X", "x", "square");
            buttonNorth = Button("buttonNorth", "Button North", "Y", "y", "triangle");
            buttonEast = Button("buttonEast", "Button East", "B", "b", "circle");
            buttonEast.m_Usages = new[] { "Back", "Cancel" };
            leftStickButton = Button("leftStickPress", "Left Stick Press", "LSB");
            rightStickButton = Button("rightStickPress", "Right Stick Press", "RSB");
            leftShoulder = Button("leftShoulder", "Left Shoulder", "LB");
            rightShoulder = Button("rightShoulder", "Right Shoulder", "RB");
            startButton = Button("start", "Start", null);
            startButton.m_Usages = new[] { "Menu" };
            selectButton = Button("select", "Select", null);
            leftStick = AddControl<StickControl>(this, "leftStick", "Left Stick", "LS");
            leftStick.m_Usages = new[] { "Primary2DMotion" };
            rightStick = AddControl<StickControl>(this, "rightStick", "Right Stick", "RS");
            rightStick.m_Usages = new[] { "Secondary2DMotion" };
            leftTrigger = Button("leftTrigger", "Left Trigger", "LT");
            rightTrigger = Button("rightTrigger", "Right Trigger", "RT");
        }

        public ButtonControl this[GamepadButton button]
        {
            get
            {
                switch (button)
                {
                    case GamepadButton.DpadUp:
                        return dpad.up;
                    case GamepadButton.DpadDown:
                        return dpad.down;
                    case GamepadButton.DpadLeft:
                        return dpad.left;
                    case GamepadButton.DpadRight:
                        return dpad.right;
                    case GamepadButton.North:
                        return buttonNorth;
                    case GamepadButton.East:
                        return buttonEast;
                    case GamepadButton.South:
                        return buttonSouth;
                    case GamepadButton.West:
                        return buttonWest;
                    case GamepadButton.LeftStick:
                        return leftStickButton;
                    case GamepadButton.RightStick:
                        return rightStickButton;
                    case GamepadButton.LeftShoulder:
                        return leftShoulder;
                    case GamepadButton.RightShoulder:
                        return rightShoulder;
                    case GamepadButton.Start:
                        return startButton;
                    case GamepadButton.Select:
                        return selectButton;
                    case GamepadButton.LeftTrigger:
                        return leftTrigger;
                    case GamepadButton.RightTrigger:
                        return rightTrigger;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(button));
                }
            }
        }

        public override void MakeCurrent()
        {
            s_Current = this;
        }

        internal override void OnRemoved()
        {
            if ((object)s_Current == this)
            {
                s_Current = FindReplacement<Gamepad>(this);
            }
        }

        /// <summary>
        /// This stub only stores the two speeds, clamped to 0..1, and drives no motor. Unity's
        /// Gamepad sends a rumble command to the device instead.
        /// </summary>
        public virtual void SetMotorSpeeds(float lowFrequency, float highFrequency)
        {
            m_LowFrequencyMotorSpeed = Mathf.Clamp01(lowFrequency);
            m_HighFrequencyMotorSpeed = Mathf.Clamp01(highFrequency);
        }

        // ---- stand-in only: the motor speeds last set, and feeding the gamepad (applied by the next InputSystem.Update) ----

        public float StandInLowFrequencyMotorSpeed
        {
            get { return m_LowFrequencyMotorSpeed; }
        }

        public float StandInHighFrequencyMotorSpeed
        {
            get { return m_HighFrequencyMotorSpeed; }
        }

        public void Press(GamepadButton button)
        {
            SetValue(this[button], 1f);
        }

        public void SetLeftStick(Vector2 value)
        {
            SetValue(leftStick, value);
        }

        private ButtonControl Button(string name, string display, string shortName, params string[] aliases)
        {
            ButtonControl control = AddControl<ButtonControl>(this, name, display, shortName);
            control.m_Aliases = aliases;
            return control;
        }
    }
}
