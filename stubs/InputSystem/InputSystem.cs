// Stand-in for UnityEngine.InputSystem.InputSystem: the device list and the update that applies queued device input and drives the actions (run at the start of each stand-in frame).
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public static class InputSystem
    {
        internal const float DefaultButtonPressPoint = 0.5f;
        internal const float ButtonReleaseThreshold = 0.75f;
        internal const float DefaultHoldTime = 0.4f;
        internal const float DefaultTapTime = 0.2f;
        internal const float DefaultDeadzoneMin = 0.125f;
        internal const float DefaultDeadzoneMax = 0.925f;

        private struct PendingEvent
        {
            public InputDevice device;
            public Action<float[]> write;
        }

        internal static readonly List<InputDevice> s_Devices = new List<InputDevice>();
        internal static readonly List<InputAction> s_EnabledActions = new List<InputAction>();
        internal static readonly List<InputActionRebindingExtensions.RebindingOperation> s_Rebinds = new List<InputActionRebindingExtensions.RebindingOperation>();
        internal static int s_DeviceVersion;
        internal static int s_SettingsVersion;
        private static readonly List<PendingEvent> s_Queue = new List<PendingEvent>();
        private static int s_LastFrame = -1;
        private static bool s_Updating;
        private static bool s_Evaluating;
        private static bool s_Dirty;
        private static bool s_Initialized;

        public static event Action onAfterUpdate;

        static InputSystem()
        {
            EnsureInitialized();
        }

        public static ReadOnlyArray<InputDevice> devices
        {
            get
            {
                EnsureInitialized();
                return new ReadOnlyArray<InputDevice>(s_Devices.ToArray());
            }
        }

        public static TDevice AddDevice<TDevice>(string name = null)
            where TDevice : InputDevice
        {
            EnsureInitialized();
            TDevice device = (TDevice)Activator.CreateInstance(typeof(TDevice));
            if (!string.IsNullOrEmpty(name))
            {
                device.m_Name = name;
            }
            AddDevice(device);
            return device;
        }

        public static void AddDevice(InputDevice device)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }
            EnsureInitialized();
            if (device.m_Added)
            {
                return;
            }
            device.m_Name = UniqueName(device.m_Name);
            device.m_Added = true;
            Array.Copy(device.m_State, device.m_FrameStart, device.m_State.Length);
            device.m_FrameStartFrame = s_LastFrame;
            s_Devices.Add(device);
            s_DeviceVersion++;
            device.OnAdded();
            MarkDirty();
        }

        public static void RemoveDevice(InputDevice device)
        {
            if (device == null || !device.m_Added)
            {
                return;
            }
            device.m_Added = false;
            s_Devices.Remove(device);
            s_DeviceVersion++;
            device.OnRemoved();
            MarkDirty();
            EvaluateActions();
        }

        // Applies the input queued on the devices, then runs the actions (phases, interactions) and rebinds.
        public static void Update()
        {
            EnsureInitialized();
            if (s_Updating)
            {
                return;
            }
            s_Updating = true;
            try
            {
                BeginFrameIfNeeded();
                EvaluateActions();
                while (s_Queue.Count > 0)
                {
                    PendingEvent pending = s_Queue[0];
                    s_Queue.RemoveAt(0);
                    if (!pending.device.m_Added)
                    {
                        continue;
                    }
                    ApplyState(pending.device, pending.write);
                }
                EvaluateActions();
                Action after = onAfterUpdate;
                if (after != null)
                {
                    foreach (Delegate handler in after.GetInvocationList())
                    {
                        try
                        {
                            ((Action)handler)();
                        }
                        catch (Exception e)
                        {
                            Debug.LogException(e);
                        }
                    }
                }
                EvaluateActions();
            }
            finally
            {
                s_Updating = false;
            }
        }

        // ---- internals ----

        internal static void EnsureInitialized()
        {
            if (s_Initialized)
            {
                return;
            }
            s_Initialized = true;
            HookFrame();
            ResetState();
        }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void OnBoot()
        {
            s_Initialized = true;
            HookFrame();
            ResetState();
        }

        private static void HookFrame()
        {
            global::UnityStandIn.Engine.EarlyUpdate -= OnEarlyUpdate;
            global::UnityStandIn.Engine.EarlyUpdate += OnEarlyUpdate;
        }

        private static void OnEarlyUpdate()
        {
            Update();
            global::UnityEngine.Input.OnFrameUpdated();
        }

        // A new play session: no enabled actions, no listeners, the default devices (a mouse and a keyboard) at rest.
        private static void ResetState()
        {
            s_Queue.Clear();
            foreach (InputActionRebindingExtensions.RebindingOperation operation in s_Rebinds.ToArray())
            {
                operation.Dispose();
            }
            s_Rebinds.Clear();
            foreach (InputAction action in s_EnabledActions.ToArray())
            {
                action.ResetDisabled();
            }
            s_EnabledActions.Clear();
            foreach (InputDevice device in s_Devices)
            {
                device.m_Added = false;
            }
            s_Devices.Clear();
            Mouse.s_CurrentMouse = null;
            Keyboard.s_Current = null;
            Gamepad.s_Current = null;
            onAfterUpdate = null;
            s_LastFrame = -1;
            s_DeviceVersion++;
            s_SettingsVersion++;
            s_Updating = false;
            s_Evaluating = false;
            // Every reset starts with exactly one mouse and one keyboard, whatever hardware is
            // present, while in Unity the device list comes from the devices the platform reports.
            Mouse mouse = new Mouse();
            mouse.m_Native = true;
            AddDevice(mouse);
            Keyboard keyboard = new Keyboard();
            keyboard.m_Native = true;
            AddDevice(keyboard);
            global::UnityEngine.Input.ResetState();
            global::UnityEngine.Cursor.ResetState();
        }

        internal static void QueueEvent(InputDevice device, Action<float[]> write)
        {
            EnsureInitialized();
            s_Queue.Add(new PendingEvent { device = device, write = write });
        }

        internal static void BeginFrameIfNeeded()
        {
            int frame = Time.frameCount;
            if (frame == s_LastFrame)
            {
                return;
            }
            s_LastFrame = frame;
            foreach (InputDevice device in s_Devices)
            {
                if (device.BeginFrame(frame))
                {
                    MarkDirty();
                }
            }
        }

        // Writes new state into a device at once (InputState.Change, queued events) and lets the actions see it.
        internal static void ApplyState(InputDevice device, Action<float[]> write)
        {
            BeginFrameIfNeeded();
            write(device.m_State);
            device.MakeCurrent();
            foreach (InputActionRebindingExtensions.RebindingOperation operation in s_Rebinds.ToArray())
            {
                operation.OnStateChange(device);
            }
            MarkDirty();
            EvaluateActions();
        }

        internal static void MarkDirty()
        {
            s_Dirty = true;
        }

        // Runs every enabled action against the current state, repeating while that marks the state dirty again.
        internal static void EvaluateActions()
        {
            if (s_Evaluating)
            {
                s_Dirty = true;
                return;
            }
            s_Evaluating = true;
            try
            {
                int guard = 0;
                do
                {
                    s_Dirty = false;
                    foreach (InputAction action in s_EnabledActions.ToArray())
                    {
                        if (action.enabled)
                        {
                            action.Evaluate();
                        }
                    }
                }
                while (s_Dirty && ++guard < 8);
                s_Dirty = false;
            }
            finally
            {
                s_Evaluating = false;
            }
        }

        private static string UniqueName(string name)
        {
            string candidate = name;
            int suffix = 1;
            while (NameTaken(candidate))
            {
                candidate = name + suffix++;
            }
            return candidate;
        }

        private static bool NameTaken(string name)
        {
            foreach (InputDevice device in s_Devices)
            {
                if (string.Equals(device.m_Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
