// Stand-in for UnityEngine.ComputeShader: kernels by name and the values set on them are kept; Dispatch runs nothing (there is no GPU).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class ComputeShader : Object
    {
        private readonly List<string> kernels = new List<string>();
        private readonly Dictionary<int, int> ints = new Dictionary<int, int>();
        private readonly PropertySheet properties = new PropertySheet();
        private readonly Dictionary<KeyValuePair<int, int>, Texture> kernelTextures = new Dictionary<KeyValuePair<int, int>, Texture>();
        private readonly Dictionary<KeyValuePair<int, int>, ComputeBuffer> kernelBuffers = new Dictionary<KeyValuePair<int, int>, ComputeBuffer>();

        internal ComputeShader()
        {
        }

        // Kernels are numbered in the order their names are first asked for.
        public int FindKernel(string name)
        {
            // An unknown name gets a new index here, unlike Unity, which throws an
            // ArgumentException for a kernel the shader does not have.
            int index = kernels.IndexOf(name);
            if (index < 0)
            {
                kernels.Add(name);
                index = kernels.Count - 1;
            }
            return index;
        }

        public void SetInt(string name, int val)
        {
            ints[Shader.PropertyToID(name)] = val;
        }

        public void SetFloat(string name, float val)
        {
            properties.floats[Shader.PropertyToID(name)] = val;
        }

        public void SetVector(string name, Vector4 val)
        {
            properties.vectors[Shader.PropertyToID(name)] = val;
        }

        public void SetTexture(int kernelIndex, string name, Texture texture)
        {
            kernelTextures[new KeyValuePair<int, int>(kernelIndex, Shader.PropertyToID(name))] = texture;
        }

        public void SetBuffer(int kernelIndex, string name, ComputeBuffer buffer)
        {
            kernelBuffers[new KeyValuePair<int, int>(kernelIndex, Shader.PropertyToID(name))] = buffer;
        }

        public void Dispatch(int kernelIndex, int threadGroupsX, int threadGroupsY, int threadGroupsZ)
        {
        }
    }
}
