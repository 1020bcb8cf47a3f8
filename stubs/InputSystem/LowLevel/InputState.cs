// Stand-in for UnityEngine.InputSystem.LowLevel.InputState: changes a control's state at once (e.g. a virtual mouse's position).
using System;

namespace UnityEngine.InputSystem.LowLevel
{
    public static class InputState
    {
        // Writes the value into the control's state (a Vector3 into a Vector2 control keeps x and y); actions see it right away.
        public static void Change<TState>(InputControl control, TState state)
            where TState : struct
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }
            InputDevice device = control.device;
            if (!device.added)
            {
                throw new InvalidOperationException("The device of control '" + control + "' has not been added to the input system.");
            }
            object value = state;
            InputSystem.ApplyState(device, s => control.WriteObject(s, value));
        }
    }
}
