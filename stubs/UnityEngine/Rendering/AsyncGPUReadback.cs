// Stand-in for UnityEngine.Rendering.AsyncGPUReadback: a request completes at once with a copy of the buffer's data.
using Unity.Collections;

namespace UnityEngine.Rendering
{
    public static class AsyncGPUReadback
    {
        public static AsyncGPUReadbackRequest Request(ComputeBuffer src)
        {
            return new AsyncGPUReadbackRequest(new NativeBuffer((byte[])src.Buffer.bytes.Clone()));
        }
    }

    public struct AsyncGPUReadbackRequest
    {
        private readonly NativeBuffer data;

        internal AsyncGPUReadbackRequest(NativeBuffer data)
        {
            this.data = data;
        }

        public bool done
        {
            // Always true here, while in Unity a request completes some frames later, once the GPU
            // finishes.
            get { return true; }
        }

        public NativeArray<T> GetData<T>(int layer = 0) where T : struct
        {
            return NativeArray<T>.View(data, 0, data.bytes.Length / System.Runtime.CompilerServices.Unsafe.SizeOf<T>());
        }
    }
}
