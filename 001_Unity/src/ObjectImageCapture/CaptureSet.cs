using System;
using UnityEngine;

namespace ObjectImageCapture
{
    public class CaptureSet : MonoBehaviour
    {
        [SerializeField] public AntiqueData targetData;
        [SerializeField] private string objectName;

        public void SetSetActive(bool state)
        {
            gameObject.SetActive(state);
        }

        public void SaveComplete()
        {
        }

        public static T FindAssetByName<T>(string assetName) where T : UnityEngine.Object
        {
#if UNITY_EDITOR
            var guids = UnityEditor.AssetDatabase.FindAssets($"{assetName} t:{typeof(T).Name}");

            if (guids.Length == 0)
            {
                Debug.LogWarning("No asset found with name: " + assetName);
                return null;
            }
            else if (guids.Length > 1)
            {
                Debug.LogWarning("Multiple assets found with name: " + assetName);
                return null;
            }

            var path = UnityEditor.AssetDatabase.GUIDToAssetPath(guids[0]);
            return UnityEditor.AssetDatabase.LoadAssetAtPath<T>(path);
#else
            return null;
#endif
        }

        private void OnValidate()
        {
            if(targetData == null)
            {
                return;
            }

            objectName = targetData.name;
        }

        private string GetFileName(CaptureStep step) // Filename without extension
        {
            return $"AntiqueImage_{targetData.antiqueName}_{Enum.GetName(typeof(CaptureStep), step)}";
        }
    }
}
