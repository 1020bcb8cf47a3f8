/*
 * Binds a render texture to a compute kernel as _MainRT and, on OpenGL ES, Metal, OpenGL Core and
 * Switch, also as _MainRT_ReadOnly, choosing by the current graphics API. The class is static-only
 * and keeps no state.
 */
using UnityEngine;

public class MainRT
{
    public static void SetMainTexture(ComputeShader computeShader, int kernel, RenderTexture renderRT)
    {
        switch (SystemInfo.graphicsDeviceType)
        {
            case UnityEngine.Rendering.GraphicsDeviceType.Direct3D11:
            case UnityEngine.Rendering.GraphicsDeviceType.Direct3D12:
            case UnityEngine.Rendering.GraphicsDeviceType.Vulkan:
                computeShader.SetTexture(kernel, "_MainRT", renderRT);
                break;
            // These APIs bind the same texture under both names, so kernels can read it through
            // _MainRT_ReadOnly.
            case UnityEngine.Rendering.GraphicsDeviceType.OpenGLES2:
            case UnityEngine.Rendering.GraphicsDeviceType.OpenGLES3:
            case UnityEngine.Rendering.GraphicsDeviceType.Metal:
            case UnityEngine.Rendering.GraphicsDeviceType.OpenGLCore:
                computeShader.SetTexture(kernel, "_MainRT", renderRT);
                computeShader.SetTexture(kernel, "_MainRT_ReadOnly", renderRT);
                break;
            case UnityEngine.Rendering.GraphicsDeviceType.Switch:
                computeShader.SetTexture(kernel, "_MainRT", renderRT);
                computeShader.SetTexture(kernel, "_MainRT_ReadOnly", renderRT);
                break;
            // Direct3D and Vulkan get the same single binding as any unlisted API.
            default:
                computeShader.SetTexture(kernel, "_MainRT", renderRT);
                break;
        }
    }
}
