// Stand-in for the Input System's action state machine: resolves bindings to controls, runs composites, interactions and conflict resolution.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public sealed partial class InputAction
    {
        internal enum InteractionKind
        {
            Default,
            Press,
            Hold,
            Tap
        }

        internal sealed class Interaction
        {
            public InteractionKind kind;
            public float pressPoint = -1f;
            public float duration;
            public int behavior;
        }

        internal sealed class CompositePart
        {
            public string name;
            public InputControl control;
            public List<NameAndParameters> processors;
            public object value;
            public float magnitude;
        }

        internal sealed class BindingEntry
        {
            public int bindingIndex;
            public InputControl control;
            public NameAndParameters composite;
            public readonly List<CompositePart> parts = new List<CompositePart>();
            public List<NameAndParameters> processors;
            public Interaction interaction;
            public bool suppressed;
            public object suppressedValue;
            public object value;
            public float magnitude;
            public InputControl activeControl;
            public bool hasPassThroughValue;
            public object passThroughValue;
        }

        private static readonly HashSet<string> s_WarnedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        [NonSerialized] private bool m_Enabled;
        [NonSerialized] private InputActionPhase m_Phase = InputActionPhase.Disabled;
        [NonSerialized] private object m_Value;
        [NonSerialized] private object m_LastPerformedValue;
        [NonSerialized] private InputControl m_ActiveControl;
        [NonSerialized] private BindingEntry m_Driving;
        [NonSerialized] private Interaction m_CurrentInteraction;
        [NonSerialized] private bool m_Pressed;
        [NonSerialized] private int m_PressedFrame = -1;
        [NonSerialized] private int m_ReleasedFrame = -1;
        [NonSerialized] private double m_StartTime;
        [NonSerialized] private bool m_Resolved;
        [NonSerialized] private int m_ResolvedDeviceVersion = -1;
        [NonSerialized] private int m_ResolvedSettingsVersion = -1;
        [NonSerialized] private List<BindingEntry> m_EntryList;

        private List<BindingEntry> m_Entries
        {
            get { return m_EntryList ?? (m_EntryList = new List<BindingEntry>()); }
        }

        // Bindings were added, removed or overridden: resolve them again before the next use.
        internal void BindingsChanged()
        {
            m_Resolved = false;
            InputSystem.MarkDirty();
        }

        // Used when the stand-in starts a new session: disabled at once, without a Canceled phase.
        internal void ResetDisabled()
        {
            m_Enabled = false;
            m_Phase = InputActionPhase.Disabled;
            m_Value = null;
            m_ActiveControl = null;
            m_Pressed = false;
            m_Driving = null;
            m_CurrentInteraction = null;
        }

        internal void EnsureResolved()
        {
            if (m_Resolved && m_ResolvedDeviceVersion == InputSystem.s_DeviceVersion && m_ResolvedSettingsVersion == InputSystem.s_SettingsVersion)
            {
                return;
            }
            List<BindingEntry> previous = new List<BindingEntry>(m_Entries);
            m_Resolved = true;
            m_ResolvedDeviceVersion = InputSystem.s_DeviceVersion;
            m_ResolvedSettingsVersion = InputSystem.s_SettingsVersion;
            BindingEntry oldDriving = m_Driving;
            m_Entries.Clear();
            m_Driving = null;
            List<InputDevice> devices = InputSystem.s_Devices;
            for (int i = 0; i < m_Bindings.Length; i++)
            {
                InputBinding binding = m_Bindings[i];
                if (binding.isComposite)
                {
                    BindingEntry entry = new BindingEntry();
                    entry.bindingIndex = i;
                    entry.composite = NameAndParameters.Parse(binding.effectivePath);
                    entry.processors = NameAndParameters.ParseList(binding.effectiveProcessors);
                    entry.interaction = ParseInteraction(binding.effectiveInteractions);
                    int j = i + 1;
                    for (; j < m_Bindings.Length && m_Bindings[j].isPartOfComposite; j++)
                    {
                        InputBinding part = m_Bindings[j];
                        foreach (InputControl control in InputControlPath.FindControls(part.effectivePath, devices))
                        {
                            CompositePart compositePart = new CompositePart();
                            compositePart.name = part.name;
                            compositePart.control = control;
                            compositePart.processors = NameAndParameters.ParseList(part.effectiveProcessors);
                            entry.parts.Add(compositePart);
                        }
                    }
                    i = j - 1;
                    if (entry.parts.Count > 0)
                    {
                        m_Entries.Add(entry);
                    }
                    continue;
                }
                if (binding.isPartOfComposite)
                {
                    continue;
                }
                foreach (InputControl control in InputControlPath.FindControls(binding.effectivePath, devices))
                {
                    BindingEntry entry = new BindingEntry();
                    entry.bindingIndex = i;
                    entry.control = control;
                    entry.processors = NameAndParameters.ParseList(binding.effectiveProcessors);
                    entry.interaction = ParseInteraction(binding.effectiveInteractions);
                    m_Entries.Add(entry);
                }
            }
            foreach (BindingEntry entry in m_Entries)
            {
                if (oldDriving != null && SameSource(entry, oldDriving))
                {
                    m_Driving = entry;
                }
                BindingEntry before = previous.Find(e => SameSource(e, entry));
                if (before != null)
                {
                    entry.suppressed = before.suppressed;
                    entry.suppressedValue = before.suppressedValue;
                    entry.hasPassThroughValue = before.hasPassThroughValue;
                    entry.passThroughValue = before.passThroughValue;
                }
                else if (m_Enabled)
                {
                    SetBaseline(entry);
                }
            }
        }

        // A control that is already actuated when it becomes bound does not trigger a Button or PassThrough action until it changes.
        private void SetBaseline(BindingEntry entry)
        {
            entry.suppressed = false;
            Compute(entry);
            if (m_Type == InputActionType.PassThrough)
            {
                entry.hasPassThroughValue = true;
                entry.passThroughValue = entry.value;
                return;
            }
            if (!wantsInitialStateCheck && entry.magnitude > 0f)
            {
                entry.suppressed = true;
                entry.suppressedValue = entry.value;
            }
        }

        private static bool SameSource(BindingEntry a, BindingEntry b)
        {
            return a.bindingIndex == b.bindingIndex && (object)a.control == b.control;
        }

        private Interaction ParseInteraction(string bindingInteractions)
        {
            // The action's own interactions are used only when the binding lists none. Unity
            // instead applies the action's interactions to every binding, in addition to the
            // binding's own.
            string text = string.IsNullOrEmpty(bindingInteractions) ? m_Interactions : bindingInteractions;
            Interaction result = new Interaction();
            // Only the first Press, Hold or Tap in the list is kept, and every other name is
            // warned about once and skipped. This includes Unity's SlowTap and MultiTap. Unity, by
            // contrast, runs every interaction listed on a binding.
            foreach (NameAndParameters item in NameAndParameters.ParseList(text))
            {
                if (item.Is("Press"))
                {
                    result.kind = InteractionKind.Press;
                    result.pressPoint = item.GetFloat("pressPoint", -1f);
                    result.behavior = item.GetInt("behavior", 0);
                    return result;
                }
                if (item.Is("Hold"))
                {
                    result.kind = InteractionKind.Hold;
                    result.pressPoint = item.GetFloat("pressPoint", -1f);
                    result.duration = item.GetFloat("duration", InputSystem.DefaultHoldTime);
                    return result;
                }
                if (item.Is("Tap"))
                {
                    result.kind = InteractionKind.Tap;
                    result.pressPoint = item.GetFloat("pressPoint", -1f);
                    result.duration = item.GetFloat("duration", InputSystem.DefaultTapTime);
                    return result;
                }
                WarnOnce("interaction '" + item.name + "'");
            }
            return result;
        }

        private static void WarnOnce(string what)
        {
            if (s_WarnedNames.Add(what))
            {
                Debug.LogWarning("Input System stand-in: " + what + " is not supported; ignored.");
            }
        }

        // ---- evaluation ----

        private void Compute(BindingEntry entry)
        {
            if (entry.composite == null)
            {
                object raw = entry.control.ReadObject(entry.control.m_Device.m_State);
                entry.value = Processors.Apply(entry.processors, raw);
                entry.magnitude = InputControl.MagnitudeOf(entry.value);
                entry.activeControl = entry.control;
            }
            else
            {
                ComputeComposite(entry);
            }
            if (entry.suppressed)
            {
                if (ValuesEqual(entry.value, entry.suppressedValue))
                {
                    entry.value = Zero(entry.value);
                    entry.magnitude = 0f;
                }
                else
                {
                    entry.suppressed = false;
                }
            }
            if (m_Processors != null && entry.value != null)
            {
                entry.value = Processors.Apply(NameAndParameters.ParseList(m_Processors), entry.value);
            }
        }

        private void ComputeComposite(BindingEntry entry)
        {
            foreach (CompositePart part in entry.parts)
            {
                object raw = part.control.ReadObject(part.control.m_Device.m_State);
                part.value = Processors.Apply(part.processors, raw);
                part.magnitude = InputControl.MagnitudeOf(part.value);
            }
            NameAndParameters composite = entry.composite;
            object value;
            InputControl active = null;
            if (composite.Is("2DVector") || composite.Is("Dpad"))
            {
                int mode = composite.GetInt("mode", 0);
                float up = PartAmount(entry, "up", mode == 2, ref active);
                float down = PartAmount(entry, "down", mode == 2, ref active);
                float left = PartAmount(entry, "left", mode == 2, ref active);
                float right = PartAmount(entry, "right", mode == 2, ref active);
                Vector2 v = new Vector2(right - left, up - down);
                if (mode == 0 && v.sqrMagnitude > 0f)
                {
                    v = v.normalized;
                }
                value = v;
            }
            else if (composite.Is("1DAxis") || composite.Is("Axis"))
            {
                float min = composite.GetFloat("minValue", -1f);
                float max = composite.GetFloat("maxValue", 1f);
                int side = composite.GetInt("whichSideWins", 0);
                float negative = PartAmount(entry, "negative", true, ref active);
                float positive = PartAmount(entry, "positive", true, ref active);
                float mid = (min + max) * 0.5f;
                bool usePositive = positive > 0f;
                bool useNegative = negative > 0f;
                if (usePositive && useNegative)
                {
                    usePositive = side == 1;
                    useNegative = side == 2;
                }
                if (usePositive)
                {
                    value = mid + (max - mid) * positive;
                }
                else if (useNegative)
                {
                    value = mid - (mid - min) * negative;
                }
                else
                {
                    value = mid;
                }
            }
            else if (composite.Is("OneModifier") || composite.Is("ButtonWithOneModifier"))
            {
                InputControl ignored = null;
                bool modifier = PartAmount(entry, "modifier", false, ref ignored) > 0f;
                value = ModifiedValue(entry, modifier, ref active);
            }
            else if (composite.Is("TwoModifiers") || composite.Is("ButtonWithTwoModifiers"))
            {
                InputControl ignored = null;
                bool modifiers = PartAmount(entry, "modifier1", false, ref ignored) > 0f && PartAmount(entry, "modifier2", false, ref ignored) > 0f;
                value = ModifiedValue(entry, modifiers, ref active);
            }
            else
            {
                // Any other composite, among them Unity's 3DVector, gives a value of 0 here after
                // a single warning per name. Unity has a real composite registered under that
                // name.
                WarnOnce("composite '" + composite.name + "'");
                value = 0f;
            }
            value = Processors.Apply(entry.processors, value);
            entry.value = value;
            entry.magnitude = InputControl.MagnitudeOf(value);
            entry.activeControl = active;
        }

        // The largest amount among the parts of that name: their value (analog) or 1 when pressed (digital).
        private static float PartAmount(BindingEntry entry, string partName, bool analog, ref InputControl active)
        {
            float best = 0f;
            float bestMagnitude = 0f;
            foreach (CompositePart part in entry.parts)
            {
                if (!string.Equals(part.name, partName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                float amount = analog ? part.magnitude : (part.magnitude >= PressPointOf(part.control) ? 1f : 0f);
                if (amount > best)
                {
                    best = amount;
                }
                if (part.magnitude > bestMagnitude)
                {
                    bestMagnitude = part.magnitude;
                    if (amount > 0f && (active == null || part.magnitude > active.EvaluateMagnitude()))
                    {
                        active = part.control;
                    }
                }
            }
            return best;
        }

        private static object ModifiedValue(BindingEntry entry, bool modifiersHeld, ref InputControl active)
        {
            CompositePart best = null;
            foreach (CompositePart part in entry.parts)
            {
                bool isBinding = string.Equals(part.name, "binding", StringComparison.OrdinalIgnoreCase) || string.Equals(part.name, "button", StringComparison.OrdinalIgnoreCase);
                if (isBinding && (best == null || part.magnitude > best.magnitude))
                {
                    best = part;
                }
            }
            if (best == null)
            {
                return 0f;
            }
            if (!modifiersHeld)
            {
                return Zero(best.value);
            }
            active = best.control;
            return best.value;
        }

        private static float PressPointOf(InputControl control)
        {
            ButtonControl button = control as ButtonControl;
            return button != null ? button.pressPointOrDefault : InputSystem.DefaultButtonPressPoint;
        }

        private static object Zero(object value)
        {
            if (value is Vector2)
            {
                return Vector2.zero;
            }
            if (value is float)
            {
                return 0f;
            }
            return value;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a is Vector2 va && b is Vector2 vb)
            {
                return va.x == vb.x && va.y == vb.y;
            }
            return Equals(a, b);
        }

        private float PressPointFor(BindingEntry entry, Interaction interaction)
        {
            if (interaction != null && interaction.pressPoint > 0f)
            {
                return interaction.pressPoint;
            }
            if (entry != null && entry.composite == null)
            {
                return PressPointOf(entry.control);
            }
            return InputSystem.DefaultButtonPressPoint;
        }

        internal void Evaluate()
        {
            EnsureResolved();
            foreach (BindingEntry entry in m_Entries)
            {
                Compute(entry);
            }
            if (m_Type == InputActionType.PassThrough)
            {
                EvaluatePassThrough();
                return;
            }
            BindingEntry driving = null;
            foreach (BindingEntry entry in m_Entries)
            {
                if (entry.magnitude <= 0f)
                {
                    continue;
                }
                if (driving == null || entry.magnitude > driving.magnitude || (entry.magnitude == driving.magnitude && entry == m_Driving))
                {
                    driving = entry;
                }
            }
            float magnitude = driving != null ? driving.magnitude : 0f;
            object value = driving != null ? driving.value : null;
            InputControl control = driving != null ? driving.activeControl : null;
            BindingEntry stateEntry = driving ?? m_Driving;
            if (driving != null)
            {
                m_Driving = driving;
            }
            Interaction interaction = m_CurrentInteraction ?? (stateEntry != null ? stateEntry.interaction : null) ?? new Interaction();
            float pressPoint = PressPointFor(stateEntry, interaction);
            bool wasPressed = m_Pressed;
            m_Pressed = wasPressed ? magnitude > 0f && magnitude >= pressPoint * InputSystem.ButtonReleaseThreshold : magnitude >= pressPoint;
            int frame = Time.frameCount;
            bool pressEdge = m_Pressed && !wasPressed;
            bool releaseEdge = !m_Pressed && wasPressed;
            if (pressEdge)
            {
                m_PressedFrame = frame;
            }
            if (releaseEdge)
            {
                m_ReleasedFrame = frame;
            }
            InputControl reportControl = control ?? m_ActiveControl;
            if (value != null && (m_Type == InputActionType.Button || interaction.kind != InteractionKind.Default)
                && (m_Phase == InputActionPhase.Started || m_Phase == InputActionPhase.Performed))
            {
                m_Value = value;
                m_ActiveControl = control;
            }
            double now = Time.realtimeSinceStartupAsDouble;
            switch (interaction.kind)
            {
                case InteractionKind.Press:
                    if (pressEdge && m_Phase == InputActionPhase.Waiting)
                    {
                        m_CurrentInteraction = interaction;
                        if (!ChangePhase(InputActionPhase.Started, value, control))
                        {
                            return;
                        }
                        if (interaction.behavior != 1 && !ChangePhase(InputActionPhase.Performed, value, control))
                        {
                            return;
                        }
                    }
                    if (releaseEdge && IsInProgress())
                    {
                        if (interaction.behavior == 0)
                        {
                            ChangePhase(InputActionPhase.Canceled, null, reportControl);
                        }
                        else if (ChangePhase(InputActionPhase.Performed, Zero(m_Value), reportControl))
                        {
                            GoWaiting();
                        }
                    }
                    break;
                case InteractionKind.Hold:
                    if (pressEdge && m_Phase == InputActionPhase.Waiting)
                    {
                        m_CurrentInteraction = interaction;
                        if (!ChangePhase(InputActionPhase.Started, value, control))
                        {
                            return;
                        }
                    }
                    // The hold time is checked only when Evaluate runs, against the real time
                    // since start-up. So Performed comes on the first evaluation after the
                    // duration, not at the moment it elapses. Unity's Hold sets a timeout so that
                    // it fires once the duration has passed.
                    if (m_Phase == InputActionPhase.Started && m_Pressed && now - m_StartTime >= interaction.duration - 1e-6)
                    {
                        if (!ChangePhase(InputActionPhase.Performed, value, control))
                        {
                            return;
                        }
                    }
                    if (!m_Pressed && IsInProgress())
                    {
                        ChangePhase(InputActionPhase.Canceled, null, reportControl);
                    }
                    break;
                case InteractionKind.Tap:
                    if (pressEdge && m_Phase == InputActionPhase.Waiting)
                    {
                        m_CurrentInteraction = interaction;
                        if (!ChangePhase(InputActionPhase.Started, value, control))
                        {
                            return;
                        }
                    }
                    // The tap window is measured against the real time since start-up, read
                    // whenever Evaluate runs. Unity's Tap goes by the times of the input events
                    // and a timeout instead, so a release just at the limit can fall on the other
                    // side here.
                    if (m_Phase == InputActionPhase.Started && m_Pressed && now - m_StartTime > interaction.duration + 1e-6)
                    {
                        ChangePhase(InputActionPhase.Canceled, null, reportControl);
                    }
                    else if (!m_Pressed && m_Phase == InputActionPhase.Started)
                    {
                        if (now - m_StartTime <= interaction.duration + 1e-6)
                        {
                            if (ChangePhase(InputActionPhase.Performed, Zero(m_Value), reportControl))
                            {
                                GoWaiting();
                            }
                        }
                        else
                        {
                            ChangePhase(InputActionPhase.Canceled, null, reportControl);
                        }
                    }
                    break;
                default:
                    if (m_Type == InputActionType.Button)
                    {
                        if (m_Phase == InputActionPhase.Waiting && magnitude > 0f)
                        {
                            if (!ChangePhase(InputActionPhase.Started, value, control))
                            {
                                return;
                            }
                        }
                        if (m_Phase == InputActionPhase.Started && m_Pressed)
                        {
                            if (!ChangePhase(InputActionPhase.Performed, value, control))
                            {
                                return;
                            }
                        }
                        else if (m_Phase == InputActionPhase.Performed && !m_Pressed && magnitude > 0f)
                        {
                            m_Phase = InputActionPhase.Started;
                        }
                        if (magnitude <= 0f && IsInProgress())
                        {
                            ChangePhase(InputActionPhase.Canceled, null, reportControl);
                        }
                    }
                    else if (magnitude > 0f)
                    {
                        if (m_Phase == InputActionPhase.Waiting)
                        {
                            if (!ChangePhase(InputActionPhase.Started, value, control) || !ChangePhase(InputActionPhase.Performed, value, control))
                            {
                                return;
                            }
                        }
                        else if (!ValuesEqual(value, m_LastPerformedValue) || (object)control != m_ActiveControl)
                        {
                            ChangePhase(InputActionPhase.Performed, value, control);
                        }
                    }
                    else if (IsInProgress())
                    {
                        ChangePhase(InputActionPhase.Canceled, null, reportControl);
                    }
                    break;
            }
        }

        private void EvaluatePassThrough()
        {
            foreach (BindingEntry entry in m_Entries.ToArray())
            {
                if (entry.hasPassThroughValue && ValuesEqual(entry.value, entry.passThroughValue))
                {
                    continue;
                }
                entry.hasPassThroughValue = true;
                entry.passThroughValue = entry.value;
                bool wasPressed = m_Pressed;
                float pressPoint = PressPointFor(entry, entry.interaction);
                m_Pressed = wasPressed ? entry.magnitude > 0f && entry.magnitude >= pressPoint * InputSystem.ButtonReleaseThreshold : entry.magnitude >= pressPoint;
                if (m_Pressed && !wasPressed)
                {
                    m_PressedFrame = Time.frameCount;
                }
                if (!m_Pressed && wasPressed)
                {
                    m_ReleasedFrame = Time.frameCount;
                }
                if (!ChangePhase(InputActionPhase.Performed, entry.value, entry.activeControl ?? entry.control))
                {
                    return;
                }
            }
        }

        private void GoWaiting()
        {
            m_Phase = InputActionPhase.Waiting;
            m_Value = null;
            m_ActiveControl = null;
            m_CurrentInteraction = null;
        }

        // Sets the phase; false if the action is disabled.
        private bool ChangePhase(InputActionPhase newPhase, object value, InputControl control)
        {
            double now = Time.realtimeSinceStartupAsDouble;
            if (newPhase == InputActionPhase.Started)
            {
                m_StartTime = now;
            }
            m_Phase = newPhase;
            m_ActiveControl = control;
            m_Value = newPhase == InputActionPhase.Canceled ? null : value;
            if (newPhase == InputActionPhase.Performed)
            {
                m_LastPerformedValue = value;
            }
            if (newPhase == InputActionPhase.Canceled)
            {
                GoWaiting();
                m_LastPerformedValue = null;
            }
            return m_Enabled;
        }
    }
}
