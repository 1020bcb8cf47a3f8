// Stand-in for UnityEngine.InputSystem.InputActionRebindingExtensions: binding overrides (and their JSON), display strings and interactive rebinding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public static class InputActionRebindingExtensions
    {
        // ---- binding indices ----

        public static int GetBindingIndex(this InputAction action, InputBinding bindingMask)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            for (int i = 0; i < action.m_Bindings.Length; i++)
            {
                if (bindingMask.Matches(action.m_Bindings[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        public static int GetBindingIndex(this InputAction action, string group = null, string path = null)
        {
            InputBinding mask = new InputBinding();
            mask.groups = group;
            mask.path = path;
            return GetBindingIndex(action, mask);
        }

        // ---- display strings ----

        public static string GetBindingDisplayString(this InputAction action, InputBinding.DisplayStringOptions options = 0, string group = null)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            List<string> parts = new List<string>();
            for (int i = 0; i < action.m_Bindings.Length; i++)
            {
                InputBinding binding = action.m_Bindings[i];
                if (binding.isPartOfComposite)
                {
                    continue;
                }
                if (group != null && !(binding.isComposite ? CompositeHasGroup(action, i, group) : InputBinding.GroupsIntersect(group, binding.groups)))
                {
                    continue;
                }
                string text = GetBindingDisplayString(action, i, options);
                if (!string.IsNullOrEmpty(text))
                {
                    parts.Add(text);
                }
            }
            return string.Join(" | ", parts);
        }

        public static string GetBindingDisplayString(this InputAction action, int bindingIndex, InputBinding.DisplayStringOptions options = 0)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            if (bindingIndex < 0 || bindingIndex >= action.m_Bindings.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(bindingIndex));
            }
            InputBinding binding = action.m_Bindings[bindingIndex];
            if (!binding.isComposite)
            {
                return binding.ToDisplayString(options);
            }
            Dictionary<string, string> parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            List<string> order = new List<string>();
            for (int i = bindingIndex + 1; i < action.m_Bindings.Length && action.m_Bindings[i].isPartOfComposite; i++)
            {
                InputBinding part = action.m_Bindings[i];
                string text = part.ToDisplayString(options);
                string key = part.name ?? string.Empty;
                if (parts.ContainsKey(key))
                {
                    parts[key] = parts[key] + "|" + text;
                }
                else
                {
                    parts[key] = text;
                    order.Add(key);
                }
            }
            NameAndParameters composite = NameAndParameters.Parse(binding.effectivePath);
            string[] format = null;
            string separator = "/";
            if (composite.Is("2DVector") || composite.Is("Dpad"))
            {
                format = new[] { "up", "left", "down", "right" };
            }
            else if (composite.Is("1DAxis") || composite.Is("Axis"))
            {
                format = new[] { "negative", "positive" };
            }
            else if (composite.Is("OneModifier") || composite.Is("ButtonWithOneModifier"))
            {
                format = new[] { "modifier", "binding", "button" };
                separator = "+";
            }
            else if (composite.Is("TwoModifiers") || composite.Is("ButtonWithTwoModifiers"))
            {
                format = new[] { "modifier1", "modifier2", "binding", "button" };
                separator = "+";
            }
            List<string> result = new List<string>();
            foreach (string key in format ?? order.ToArray())
            {
                string text;
                if (parts.TryGetValue(key, out text) && !string.IsNullOrEmpty(text))
                {
                    result.Add(text);
                }
            }
            return string.Join(separator, result);
        }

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

        public static void ApplyBindingOverride(this InputAction action, int bindingIndex, InputBinding bindingOverride)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            CheckIndex(action, bindingIndex);
            action.m_Bindings[bindingIndex].overridePath = bindingOverride.overridePath ?? bindingOverride.path;
            action.m_Bindings[bindingIndex].overrideInteractions = bindingOverride.overrideInteractions ?? bindingOverride.interactions;
            action.m_Bindings[bindingIndex].overrideProcessors = bindingOverride.overrideProcessors ?? bindingOverride.processors;
            action.BindingsChanged();
        }

        // Overrides every binding of the action in the group (and with the path) given; null matches any.
        public static void ApplyBindingOverride(this InputAction action, string newPath, string group = null, string path = null)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            InputBinding mask = new InputBinding();
            mask.groups = group;
            mask.path = path;
            for (int i = 0; i < action.m_Bindings.Length; i++)
            {
                if (!action.m_Bindings[i].isComposite && mask.Matches(action.m_Bindings[i]))
                {
                    action.m_Bindings[i].overridePath = newPath;
                }
            }
            action.BindingsChanged();
        }

        // The override's own path/groups/action/id select the bindings; its overridePath is applied.
        public static void ApplyBindingOverride(this InputActionMap actionMap, InputBinding bindingOverride)
        {
            if (actionMap == null)
            {
                throw new ArgumentNullException(nameof(actionMap));
            }
            InputBinding mask = bindingOverride;
            mask.overridePath = null;
            mask.overrideInteractions = null;
            mask.overrideProcessors = null;
            foreach (InputAction action in actionMap.actions)
            {
                bool changed = false;
                for (int i = 0; i < action.m_Bindings.Length; i++)
                {
                    InputBinding binding = action.m_Bindings[i];
                    if (binding.action == null)
                    {
                        binding.action = action.name;
                    }
                    if (mask.Matches(binding))
                    {
                        action.m_Bindings[i].overridePath = bindingOverride.overridePath;
                        action.m_Bindings[i].overrideInteractions = bindingOverride.overrideInteractions;
                        action.m_Bindings[i].overrideProcessors = bindingOverride.overrideProcessors;
                        changed = true;
                    }
                }
                if (changed)
                {
                    action.BindingsChanged();
                }
            }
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

        public static void RemoveBindingOverride(this InputAction action, InputBinding bindingMask)
        {
            int index = GetBindingIndex(action, bindingMask);
            if (index >= 0)
            {
                RemoveBindingOverride(action, index);
            }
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

        public static void RemoveAllBindingOverrides(this IInputActionCollection2 actions)
        {
            if (actions == null)
            {
                throw new ArgumentNullException(nameof(actions));
            }
            foreach (InputAction action in actions)
            {
                RemoveAllBindingOverrides(action);
            }
        }

        // ---- overrides as JSON: {"bindings":[{"action":"Map/Action","id":"...","path":"...","interactions":"...","processors":"..."}]} ----

        public static string SaveBindingOverridesAsJson(this IInputActionCollection2 actions)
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

        public static string SaveBindingOverridesAsJson(this InputAction action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            return SaveOverrides(new List<InputAction> { action });
        }

        public static void LoadBindingOverridesFromJson(this IInputActionCollection2 actions, string json, bool removeExisting = true)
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

        public static void LoadBindingOverridesFromJson(this InputAction action, string json, bool removeExisting = true)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            LoadOverrides(new List<InputAction> { action }, json, removeExisting);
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

        private static bool CompositeHasGroup(InputAction action, int compositeIndex, string group)
        {
            for (int i = compositeIndex + 1; i < action.m_Bindings.Length && action.m_Bindings[i].isPartOfComposite; i++)
            {
                if (InputBinding.GroupsIntersect(group, action.m_Bindings[i].groups))
                {
                    return true;
                }
            }
            return false;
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

        public sealed class RebindingOperation : IDisposable
        {
            private const float MagnitudeThreshold = 0.2f;

            private InputAction m_Action;
            private int m_TargetBinding = -1;
            private string m_BindingGroup;
            private string m_ExpectedControlType;
            private readonly List<string> m_ExcludedPaths = new List<string>();
            private readonly List<string> m_IncludedPaths = new List<string>();
            private readonly List<string> m_CancelPaths = new List<string>();
            private float m_WaitSeconds;
            private Action<RebindingOperation> m_OnComplete;
            private Action<RebindingOperation> m_OnCancel;
            private Action<RebindingOperation> m_OnPotentialMatch;
            private readonly List<InputControl> m_Candidates = new List<InputControl>();
            private readonly List<float> m_Scores = new List<float>();
            private readonly Dictionary<InputControl, float> m_StartingMagnitudes = new Dictionary<InputControl, float>();
            private double m_LastMatchTime;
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

            public ReadOnlyArray<InputControl> candidates
            {
                get { return new ReadOnlyArray<InputControl>(m_Candidates.ToArray()); }
            }

            public string expectedControlType
            {
                get { return m_ExpectedControlType; }
            }

            public bool started
            {
                get { return m_Started; }
            }

            public bool completed
            {
                get { return m_Completed; }
            }

            public bool canceled
            {
                get { return m_Canceled; }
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
                    index = m_Action.AddBinding(path, null, null, m_BindingGroup).bindingIndex;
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
                    if (m_BindingGroup == null || InputBinding.GroupsIntersect(m_BindingGroup, binding.groups))
                    {
                        return i;
                    }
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
                m_LastMatchTime = Time.realtimeSinceStartupAsDouble;
                if (m_OnPotentialMatch != null)
                {
                    m_OnPotentialMatch(this);
                    if (m_Completed || m_Canceled || !m_Started)
                    {
                        return;
                    }
                }
                if (m_WaitSeconds <= 0f)
                {
                    Complete();
                }
            }

            internal void OnUpdate()
            {
                if (!m_Started || m_Completed || m_Canceled || m_Candidates.Count == 0 || m_WaitSeconds <= 0f)
                {
                    return;
                }
                if (Time.realtimeSinceStartupAsDouble - m_LastMatchTime >= m_WaitSeconds - 1e-6)
                {
                    Complete();
                }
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
