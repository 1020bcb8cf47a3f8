// Stand-in for UnityEngine.InputSystem.InputActionRebindingExtensions: binding overrides (and their JSON) and interactive rebinding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public static class InputActionRebindingExtensions
    {
        // ---- overrides ----

        public static void ApplyBindingOverride(this InputAction action, int bindingIndex, string path)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            CheckIndex(action, bindingIndex);
            action.m_Bindings[bindingIndex].overridePath = path;
            action.BindingsChanged();
        }

        public static void RemoveBindingOverride(this InputAction action, int bindingIndex)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            CheckIndex(action, bindingIndex);
            action.m_Bindings[bindingIndex].overridePath = null;
            action.m_Bindings[bindingIndex].overrideInteractions = null;
            action.m_Bindings[bindingIndex].overrideProcessors = null;
            action.BindingsChanged();
        }

        public static void RemoveAllBindingOverrides(this InputAction action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            for (int i = 0; i < action.m_Bindings.Length; i++)
            {
                action.m_Bindings[i].overridePath = null;
                action.m_Bindings[i].overrideInteractions = null;
                action.m_Bindings[i].overrideProcessors = null;
            }
            action.BindingsChanged();
        }

        // ---- overrides as JSON: {"bindings":[{"action":"Map/Action","id":"...","path":"...","interactions":"...","processors":"..."}]} ----

        public static string SaveBindingOverridesAsJson(this InputActionAsset actions)
        {
            if (actions == null)
            {
                throw new ArgumentNullException(nameof(actions));
            }
            List<InputAction> list = new List<InputAction>();
            foreach (InputAction action in actions)
            {
                list.Add(action);
            }
            return SaveOverrides(list);
        }

        public static void LoadBindingOverridesFromJson(this InputActionAsset actions, string json, bool removeExisting = true)
        {
            if (actions == null)
            {
                throw new ArgumentNullException(nameof(actions));
            }
            List<InputAction> list = new List<InputAction>();
            foreach (InputAction action in actions)
            {
                list.Add(action);
            }
            LoadOverrides(list, json, removeExisting);
        }

        private static string SaveOverrides(List<InputAction> actions)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                {
                    writer.WriteStartObject();
                    writer.WriteStartArray("bindings");
                    foreach (InputAction action in actions)
                    {
                        string actionName = action.actionMap != null ? action.actionMap.name + "/" + action.name : action.name;
                        foreach (InputBinding binding in action.m_Bindings)
                        {
                            if (!binding.hasOverrides)
                            {
                                continue;
                            }
                            writer.WriteStartObject();
                            writer.WriteString("action", actionName ?? string.Empty);
                            writer.WriteString("id", binding.id.ToString());
                            writer.WriteString("path", binding.overridePath ?? string.Empty);
                            writer.WriteString("interactions", binding.overrideInteractions ?? string.Empty);
                            writer.WriteString("processors", binding.overrideProcessors ?? string.Empty);
                            writer.WriteEndObject();
                        }
                    }
                    writer.WriteEndArray();
                    writer.WriteEndObject();
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void LoadOverrides(List<InputAction> actions, string json, bool removeExisting)
        {
            if (json == null)
            {
                throw new ArgumentNullException(nameof(json));
            }
            if (removeExisting)
            {
                foreach (InputAction action in actions)
                {
                    RemoveAllBindingOverrides(action);
                }
            }
            if (json.Trim().Length == 0)
            {
                return;
            }
            using (JsonDocument document = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
            {
                JsonElement list;
                if (!document.RootElement.TryGetProperty("bindings", out list) || list.ValueKind != JsonValueKind.Array)
                {
                    return;
                }
                foreach (JsonElement entry in list.EnumerateArray())
                {
                    Guid id;
                    string idText = Text(entry, "id");
                    if (idText == null || !Guid.TryParse(idText, out id))
                    {
                        continue;
                    }
                    string path = Text(entry, "path");
                    string interactions = Text(entry, "interactions");
                    string processors = Text(entry, "processors");
                    foreach (InputAction action in actions)
                    {
                        bool changed = false;
                        for (int i = 0; i < action.m_Bindings.Length; i++)
                        {
                            if (action.m_Bindings[i].id != id)
                            {
                                continue;
                            }
                            action.m_Bindings[i].overridePath = path;
                            action.m_Bindings[i].overrideInteractions = string.IsNullOrEmpty(interactions) ? null : interactions;
                            action.m_Bindings[i].overrideProcessors = string.IsNullOrEmpty(processors) ? null : processors;
                            changed = true;
                        }
                        if (changed)
                        {
                            action.BindingsChanged();
                        }
                    }
                }
            }
        }

        private static string Text(JsonElement element, string property)
        {
            JsonElement value;
            if (!element.TryGetProperty(property, out value) || value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            return value.ValueKind == JsonValueKind.String ? value.GetString() : value.ToString();
        }

        private static void CheckIndex(InputAction action, int bindingIndex)
        {
            if (bindingIndex < 0 || bindingIndex >= action.m_Bindings.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(bindingIndex), "Binding index " + bindingIndex + " is out of range for action '" + action + "' with " + action.m_Bindings.Length + " bindings");
            }
        }

        // ---- interactive rebinding ----

        // The action must be disabled while the rebind runs. Expects a Button control for Button actions unless the action names a control type.
        public static RebindingOperation PerformInteractiveRebinding(this InputAction action, int bindingIndex = -1)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            RebindingOperation operation = new RebindingOperation().WithAction(action);
            if (bindingIndex >= 0)
            {
                CheckIndex(action, bindingIndex);
                if (action.m_Bindings[bindingIndex].isComposite)
                {
                    throw new InvalidOperationException("Cannot rebind composite binding " + bindingIndex + " of '" + action + "' itself; rebind one of its parts");
                }
                operation.WithTargetBinding(bindingIndex);
            }
            string expected = action.expectedControlType;
            if (bindingIndex >= 0 && action.m_Bindings[bindingIndex].isPartOfComposite)
            {
                expected = CompositePartLayout(action, bindingIndex) ?? expected;
            }
            if (string.IsNullOrEmpty(expected) && action.type == InputActionType.Button)
            {
                expected = "Button";
            }
            if (!string.IsNullOrEmpty(expected))
            {
                operation.WithExpectedControlType(expected);
            }
            return operation;
        }

        /// <summary>
        /// This stub picks the part's layout from the composite's name alone. It gives "Axis" for
        /// 1DAxis or Axis, none for the binding part of OneModifier or TwoModifiers, and "Button"
        /// for any other part, 2DVector parts included. Unity instead reads the layout from the
        /// InputControl attribute on the composite type's field for that part.
        /// </summary>
        private static string CompositePartLayout(InputAction action, int partIndex)
        {
            int composite = partIndex;
            while (composite >= 0 && !action.m_Bindings[composite].isComposite)
            {
                composite--;
            }
            if (composite < 0)
            {
                return null;
            }
            NameAndParameters info = NameAndParameters.Parse(action.m_Bindings[composite].effectivePath);
            string part = action.m_Bindings[partIndex].name ?? string.Empty;
            if (info.Is("1DAxis") || info.Is("Axis"))
            {
                return "Axis";
            }
            if ((info.Is("OneModifier") || info.Is("TwoModifiers")) && string.Equals(part, "binding", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return "Button";
        }

        /// <summary>
        /// Unity's operation has options that this stub does not, such as OnMatchWaitForAnother,
        /// WithTimeout, WithBindingGroup, WithRebindAddingNewBinding, OnApplyBinding and
        /// OnGeneratePath. It also exposes its candidates and their scores.
        /// </summary>
        public sealed class RebindingOperation : IDisposable
        {
            /// <summary>
            /// The threshold is fixed at 0.2 in this stub. Unity's default is the same, but there
            /// WithMagnitudeHavingToBeGreaterThan can change it.
            /// </summary>
            private const float MagnitudeThreshold = 0.2f;

            private InputAction m_Action;
            private int m_TargetBinding = -1;
            private string m_ExpectedControlType;
            private readonly List<string> m_ExcludedPaths = new List<string>();
            private readonly List<string> m_IncludedPaths = new List<string>();
            private readonly List<string> m_CancelPaths = new List<string>();
            private Action<RebindingOperation> m_OnComplete;
            private Action<RebindingOperation> m_OnCancel;
            private readonly List<InputControl> m_Candidates = new List<InputControl>();
            private readonly List<float> m_Scores = new List<float>();
            private readonly Dictionary<InputControl, float> m_StartingMagnitudes = new Dictionary<InputControl, float>();
            private bool m_Started;
            private bool m_Completed;
            private bool m_Canceled;

            public InputAction action
            {
                get { return m_Action; }
            }

            public InputControl selectedControl
            {
                get { return m_Candidates.Count > 0 ? m_Candidates[0] : null; }
            }

            public RebindingOperation WithAction(InputAction action)
            {
                m_Action = action;
                return this;
            }

            public RebindingOperation WithTargetBinding(int bindingIndex)
            {
                m_TargetBinding = bindingIndex;
                return this;
            }

            public RebindingOperation WithExpectedControlType(string layoutName)
            {
                m_ExpectedControlType = layoutName;
                return this;
            }

            // Controls matching the path (or under it: "<Mouse>" excludes every mouse control) are never picked.
            public RebindingOperation WithControlsExcluding(string path)
            {
                if (!string.IsNullOrEmpty(path))
                {
                    m_ExcludedPaths.Add(path);
                }
                return this;
            }

            // Once any such path is given, only controls matching (or under) one of them are picked.
            public RebindingOperation WithControlsHavingToMatchPath(string path)
            {
                if (!string.IsNullOrEmpty(path))
                {
                    m_IncludedPaths.Add(path);
                }
                return this;
            }

            // Actuating a control matching the path cancels the rebind.
            public RebindingOperation WithCancelingThrough(string binding)
            {
                if (!string.IsNullOrEmpty(binding))
                {
                    m_CancelPaths.Add(binding);
                }
                return this;
            }

            public RebindingOperation OnComplete(Action<RebindingOperation> callback)
            {
                m_OnComplete = callback;
                return this;
            }

            public RebindingOperation OnCancel(Action<RebindingOperation> callback)
            {
                m_OnCancel = callback;
                return this;
            }

            public RebindingOperation Start()
            {
                if (m_Started && !m_Completed && !m_Canceled)
                {
                    return this;
                }
                if (m_Action == null)
                {
                    throw new InvalidOperationException("Must set the action to rebind (WithAction) before starting a rebind");
                }
                if (m_Action.enabled)
                {
                    throw new InvalidOperationException("Cannot rebind action '" + m_Action + "' while it is enabled");
                }
                InputSystem.EnsureInitialized();
                m_Started = true;
                m_Completed = false;
                m_Canceled = false;
                m_Candidates.Clear();
                m_Scores.Clear();
                m_StartingMagnitudes.Clear();
                foreach (InputDevice device in InputSystem.s_Devices)
                {
                    foreach (InputControl control in device.m_AllControls)
                    {
                        m_StartingMagnitudes[control] = control.EvaluateMagnitude();
                    }
                }
                if (!InputSystem.s_Rebinds.Contains(this))
                {
                    InputSystem.s_Rebinds.Add(this);
                }
                return this;
            }

            public void Cancel()
            {
                if (!m_Started || m_Completed || m_Canceled)
                {
                    return;
                }
                m_Canceled = true;
                InputSystem.s_Rebinds.Remove(this);
                if (m_OnCancel != null)
                {
                    m_OnCancel(this);
                }
            }

            // Completes with the best candidate so far (cancels if there is none).
            public void Complete()
            {
                if (!m_Started || m_Completed || m_Canceled)
                {
                    return;
                }
                InputControl control = selectedControl;
                if (control == null)
                {
                    Cancel();
                    return;
                }
                string path = GeneratePath(control);
                int index = TargetIndex();
                if (index < 0)
                {
                    index = m_Action.AddBinding(path).bindingIndex;
                }
                else
                {
                    m_Action.ApplyBindingOverride(index, path);
                }
                m_Completed = true;
                InputSystem.s_Rebinds.Remove(this);
                if (m_OnComplete != null)
                {
                    m_OnComplete(this);
                }
            }

            public void Dispose()
            {
                InputSystem.s_Rebinds.Remove(this);
                m_Candidates.Clear();
                m_Scores.Clear();
                m_StartingMagnitudes.Clear();
            }

            // "<Keyboard>/space", "<Gamepad>/leftStick/up".
            internal static string GeneratePath(InputControl control)
            {
                // This path always names the device's own layout, so a control on a device whose
                // layout derives from Gamepad gives that derived layout's name. By default Unity
                // walks the device layout's base layouts and uses the most general one that still
                // has the control, giving "<Gamepad>/buttonSouth".
                return "<" + control.device.layout + ">/" + control.PathInDevice();
            }

            private int TargetIndex()
            {
                if (m_TargetBinding >= 0)
                {
                    return m_TargetBinding < m_Action.m_Bindings.Length ? m_TargetBinding : -1;
                }
                for (int i = 0; i < m_Action.m_Bindings.Length; i++)
                {
                    InputBinding binding = m_Action.m_Bindings[i];
                    if (binding.isComposite)
                    {
                        continue;
                    }
                    return i;
                }
                return -1;
            }

            internal void OnStateChange(InputDevice device)
            {
                if (!m_Started || m_Completed || m_Canceled)
                {
                    return;
                }
                foreach (string cancelPath in m_CancelPaths)
                {
                    foreach (InputControl control in device.m_AllControls)
                    {
                        if (InputControlPath.Matches(cancelPath, control) && control.EvaluateMagnitude() >= InputSystem.DefaultButtonPressPoint
                            && StartingMagnitude(control) < InputSystem.DefaultButtonPressPoint)
                        {
                            Cancel();
                            return;
                        }
                    }
                }
                bool found = false;
                foreach (InputControl control in device.m_AllControls)
                {
                    float magnitude = control.EvaluateMagnitude();
                    float starting = StartingMagnitude(control);
                    if (magnitude < starting)
                    {
                        m_StartingMagnitudes[control] = magnitude;
                        continue;
                    }
                    if (magnitude < MagnitudeThreshold || magnitude - starting < MagnitudeThreshold)
                    {
                        continue;
                    }
                    if (control.noisy || !IsWanted(control))
                    {
                        continue;
                    }
                    float score = Math.Min(magnitude, 1f) + (control.synthetic ? 0f : 1f);
                    int existing = m_Candidates.IndexOf(control);
                    if (existing >= 0)
                    {
                        if (score > m_Scores[existing])
                        {
                            m_Scores[existing] = score;
                        }
                        continue;
                    }
                    m_Candidates.Add(control);
                    m_Scores.Add(score);
                    found = true;
                }
                if (!found)
                {
                    return;
                }
                SortCandidates();
                Complete();
            }

            private float StartingMagnitude(InputControl control)
            {
                float value;
                return m_StartingMagnitudes.TryGetValue(control, out value) ? value : 0f;
            }

            private bool IsWanted(InputControl control)
            {
                if (!string.IsNullOrEmpty(m_ExpectedControlType) && !ControlHasLayout(control, m_ExpectedControlType))
                {
                    return false;
                }
                foreach (string path in m_ExcludedPaths)
                {
                    if (InputControlPath.MatchesPrefix(path, control))
                    {
                        return false;
                    }
                }
                if (m_IncludedPaths.Count > 0)
                {
                    foreach (string path in m_IncludedPaths)
                    {
                        if (InputControlPath.MatchesPrefix(path, control))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return true;
            }

            private static bool ControlHasLayout(InputControl control, string layout)
            {
                if (string.Equals(layout, "Analog", StringComparison.OrdinalIgnoreCase))
                {
                    layout = "Axis";
                }
                else if (string.Equals(layout, "Digital", StringComparison.OrdinalIgnoreCase))
                {
                    layout = "Button";
                }
                return control.IsLayout(layout);
            }

            private void SortCandidates()
            {
                for (int i = 1; i < m_Candidates.Count; i++)
                {
                    for (int j = i; j > 0 && m_Scores[j] > m_Scores[j - 1]; j--)
                    {
                        float score = m_Scores[j];
                        m_Scores[j] = m_Scores[j - 1];
                        m_Scores[j - 1] = score;
                        InputControl control = m_Candidates[j];
                        m_Candidates[j] = m_Candidates[j - 1];
                        m_Candidates[j - 1] = control;
                    }
                }
            }
        }
    }
}
