/*
 * Once in Start, shows the child TextMeshPro text when the device lacks compute shaders, random
 * write on DefaultHDR render textures or async GPU readback, and hides it otherwise; bug reports
 * list the same capabilities.
 */
using TMPro;
using UnityEngine;

public class ShaderWarning : MonoBehaviour
{
    private TextMeshProUGUI warningText;

    void Start()
    {
        warningText = GetComponentInChildren<TextMeshProUGUI>();

        CheckAndInitWarningMessage();
    }

    /**
     * 워닝 메세지 표시 여부 체크 및 활성/비활성화
     */
    void CheckAndInitWarningMessage()
    {
        if (IsShaderNotWorking())
        {
            warningText.gameObject.SetActive(true);
        }
        else
        {
            warningText.gameObject.SetActive(false);
        }
    }

    bool IsShaderNotWorking()
    {
        if (!SystemInfo.supportsComputeShaders ||
            !SystemInfo.SupportsRandomWriteOnRenderTextureFormat(RenderTextureFormat.DefaultHDR) ||
            !SystemInfo.supportsAsyncGPUReadback)
        {
            return true;
        }

        return false;
    }
}
