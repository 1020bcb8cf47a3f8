// Stand-in for UnityEngine.InputSystem.InputActionAsset: action maps, loaded from the .inputactions JSON layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine.InputSystem
{
    public class InputActionAsset : ScriptableObject, IEnumerable<InputAction>
    {
        [SerializeField] internal InputActionMap[] m_ActionMaps = new InputActionMap[0];

        public static InputActionAsset FromJson(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException(nameof(json));
            }
            InputActionAsset asset = CreateInstance<InputActionAsset>();
            asset.LoadFromJson(json);
            return asset;
        }

        // "Map/Action", "Action" (first map that has it) or an action id.
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            if (actionNameOrId == null)
            {
                throw new ArgumentNullException(nameof(actionNameOrId));
            }
            FixUp();
            int slash = actionNameOrId.IndexOf('/');
            if (slash >= 0)
            {
                InputActionMap map = FindActionMap(actionNameOrId.Substring(0, slash));
                InputAction inMap = map != null ? map.FindAction(actionNameOrId.Substring(slash + 1)) : null;
                if (inMap != null)
                {
                    return inMap;
                }
            }
            else
            {
                foreach (InputActionMap map in m_ActionMaps)
                {
                    InputAction action = map.FindAction(actionNameOrId);
                    if (action != null)
                    {
                        return action;
                    }
                }
            }
            if (throwIfNotFound)
            {
                throw new ArgumentException("No action '" + actionNameOrId + "' in '" + name + "'", nameof(actionNameOrId));
            }
            return null;
        }

        public InputActionMap FindActionMap(string nameOrId, bool throwIfNotFound = false)
        {
            if (nameOrId == null)
            {
                throw new ArgumentNullException(nameof(nameOrId));
            }
            FixUp();
            Guid id;
            bool isId = Guid.TryParse(nameOrId.Trim('{', '}'), out id);
            foreach (InputActionMap map in m_ActionMaps)
            {
                if (string.Equals(map.name, nameOrId, StringComparison.OrdinalIgnoreCase) || (isId && map.id == id))
                {
                    return map;
                }
            }
            if (throwIfNotFound)
            {
                throw new ArgumentException("Cannot find action map '" + nameOrId + "' in '" + name + "'", nameof(nameOrId));
            }
            return null;
        }

        public void Enable()
        {
            FixUp();
            foreach (InputActionMap map in m_ActionMaps)
            {
                map.Enable();
            }
        }

        public void Disable()
        {
            FixUp();
            foreach (InputActionMap map in m_ActionMaps)
            {
                map.Disable();
            }
        }

        public IEnumerator<InputAction> GetEnumerator()
        {
            FixUp();
            foreach (InputActionMap map in m_ActionMaps)
            {
                foreach (InputAction action in map.m_Actions)
                {
                    yield return action;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        // Replaces the asset's maps with those of the JSON (the .inputactions layout).
        public void LoadFromJson(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException(nameof(json));
            }
            foreach (InputActionMap old in m_ActionMaps)
            {
                old.Disable();
            }
            JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            using (JsonDocument document = JsonDocument.Parse(json, options))
            {
                JsonElement root = document.RootElement;
                string assetName = Str(root, "name");
                if (!string.IsNullOrEmpty(assetName))
                {
                    name = assetName;
                }
                // This stub reads only the asset's name and its maps. Unity's asset also loads the
                // controlSchemes array of the .inputactions layout, so no control scheme exists
                // here after loading.
                List<InputActionMap> maps = new List<InputActionMap>();
                JsonElement mapsElement;
                if (root.TryGetProperty("maps", out mapsElement) && mapsElement.ValueKind == JsonValueKind.Array)
                {
                    foreach (JsonElement mapElement in mapsElement.EnumerateArray())
                    {
                        maps.Add(ReadMap(mapElement));
                    }
                }
                m_ActionMaps = maps.ToArray();
            }
            foreach (InputActionMap map in m_ActionMaps)
            {
                map.m_Asset = this;
            }
            FixUp();
        }

        // A destroyed asset's actions stop.
        private void OnDestroy()
        {
            Disable();
        }

        internal void FixUp()
        {
            foreach (InputActionMap map in m_ActionMaps)
            {
                if (map.m_Asset == null)
                {
                    map.m_Asset = this;
                }
                map.FixUp();
            }
        }

        private static InputActionMap ReadMap(JsonElement element)
        {
            string mapName = Str(element, "name");
            InputActionMap map = new InputActionMap(mapName);
            string mapId = Str(element, "id");
            map.SetId(string.IsNullOrEmpty(mapId) ? StableId("map:" + mapName) : mapId);
            List<InputAction> actions = new List<InputAction>();
            JsonElement actionsElement;
            if (element.TryGetProperty("actions", out actionsElement) && actionsElement.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement a in actionsElement.EnumerateArray())
                {
                    string actionName = Str(a, "name");
                    InputActionType type = InputActionType.Value;
                    string typeText = Str(a, "type");
                    if (!string.IsNullOrEmpty(typeText))
                    {
                        type = (InputActionType)Enum.Parse(typeof(InputActionType), typeText, true);
                    }
                    else if (Bool(a, "passThrough"))
                    {
                        type = InputActionType.PassThrough;
                    }
                    string id = Str(a, "id");
                    InputAction action = InputAction.Create(actionName, type, string.IsNullOrEmpty(id) ? StableId("action:" + mapName + "/" + actionName) : id,
                        Str(a, "expectedControlType") ?? Str(a, "expectedControlLayout"), Str(a, "processors"), Str(a, "interactions"), Bool(a, "initialStateCheck"));
                    action.m_ActionMap = map;
                    actions.Add(action);
                }
            }
            Dictionary<InputAction, List<InputBinding>> perAction = new Dictionary<InputAction, List<InputBinding>>();
            foreach (InputAction action in actions)
            {
                perAction[action] = new List<InputBinding>();
            }
            JsonElement bindingsElement;
            if (element.TryGetProperty("bindings", out bindingsElement) && bindingsElement.ValueKind == JsonValueKind.Array)
            {
                string compositeAction = null;
                int index = 0;
                foreach (JsonElement b in bindingsElement.EnumerateArray())
                {
                    InputBinding binding = new InputBinding(Str(b, "path"), Str(b, "action"), Str(b, "groups"), Str(b, "processors"), Str(b, "interactions"), Str(b, "name"));
                    binding.isComposite = Bool(b, "isComposite");
                    binding.isPartOfComposite = Bool(b, "isPartOfComposite");
                    if (binding.isComposite)
                    {
                        compositeAction = binding.action;
                    }
                    else if (binding.isPartOfComposite && string.IsNullOrEmpty(binding.action))
                    {
                        binding.action = compositeAction;
                    }
                    string id = Str(b, "id");
                    binding.m_Id = string.IsNullOrEmpty(id) ? StableId("binding:" + mapName + "/" + binding.action + "/" + index) : id;
                    index++;
                    // This stub drops a binding whose action field names no action of this map (by
                    // id, by name or as "Map/Action"). Unity keeps every binding in the map's own
                    // binding list, and an unmatched one simply drives no action.
                    InputAction owner = FindOwner(actions, mapName, binding.action);
                    if (owner != null)
                    {
                        perAction[owner].Add(binding);
                    }
                }
            }
            foreach (InputAction action in actions)
            {
                action.m_Bindings = perAction[action].ToArray();
            }
            map.m_Actions = actions.ToArray();
            return map;
        }

        private static InputAction FindOwner(List<InputAction> actions, string mapName, string actionName)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return null;
            }
            Guid id;
            bool isId = Guid.TryParse(actionName.Trim('{', '}'), out id);
            foreach (InputAction action in actions)
            {
                if ((isId && action.id == id) || string.Equals(action.name, actionName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(mapName + "/" + action.name, actionName, StringComparison.OrdinalIgnoreCase))
                {
                    return action;
                }
            }
            return null;
        }

        private static string Str(JsonElement element, string property)
        {
            JsonElement value;
            if (element.ValueKind != JsonValueKind.Object || !element.TryGetProperty(property, out value))
            {
                return null;
            }
            if (value.ValueKind == JsonValueKind.String)
            {
                return value.GetString();
            }
            return value.ValueKind == JsonValueKind.Null ? null : value.ToString();
        }

        private static bool Bool(JsonElement element, string property)
        {
            JsonElement value;
            if (element.ValueKind != JsonValueKind.Object || !element.TryGetProperty(property, out value))
            {
                return false;
            }
            if (value.ValueKind == JsonValueKind.True)
            {
                return true;
            }
            if (value.ValueKind == JsonValueKind.String)
            {
                bool parsed;
                return bool.TryParse(value.GetString(), out parsed) && parsed;
            }
            return false;
        }

        // An id that is the same each time the same JSON is loaded, so saved overrides find their binding again.
        private static string StableId(string key)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(key))).ToString();
            }
        }
    }
}
