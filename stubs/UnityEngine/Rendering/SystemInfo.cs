// Stand-in for UnityEngine.SystemInfo and UnityEngine.Rendering.GraphicsDeviceType: this machine's OS; no graphics device, so no compute shaders.
using System.Runtime.InteropServices;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        Direct3D11 = 2,
        Null = 4,
        OpenGLES2 = 8,
        OpenGLES3 = 11,
        Metal = 16,
        OpenGLCore = 17,
        Direct3D12 = 18,
        Vulkan = 21,
        Switch = 22
    }
}

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription + (System.Environment.Is64BitOperatingSystem ? " 64bit" : ""); }
        }

        /// <summary>
        /// Fixed at Null in this stub, with no device name, shader level or compute support below,
        /// unlike Unity, which reports the running graphics device.
        /// </summary>
        public static GraphicsDeviceType graphicsDeviceType
        {
            get { return GraphicsDeviceType.Null; }
        }

        public static string graphicsDeviceName
        {
            get { return "Null Device"; }
        }

        public static int graphicsShaderLevel
        {
            get { return 0; }
        }

        public static bool supportsComputeShaders
        {
            get { return false; }
        }

        public static bool supportsAsyncGPUReadback
        {
            get { return false; }
        }

        public static bool SupportsRandomWriteOnRenderTextureFormat(RenderTextureFormat format)
        {
            return false;
        }
    }
}
