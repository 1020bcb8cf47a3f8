// Stand-in for UnityEngine.ComputeBuffer: count elements of stride bytes held in memory; SetData and GetData copy real arrays.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Unity.Collections;

namespace UnityEngine
{
    public sealed class ComputeBuffer
    {
        private NativeBuffer data;

        public ComputeBuffer(int count, int stride)
        {
            if (count <= 0 || stride <= 0)
            {
                throw new ArgumentException("ComputeBuffer count and stride must be positive (count " + count + ", stride " + stride + ").");
            }
            this.count = count;
            this.stride = stride;
            data = new NativeBuffer(count * stride);
        }

        public int count { get; private set; }

        public int stride { get; private set; }

        public void SetData(Array data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            CopyIn(ArrayBytes(data));
        }

        public void SetData<T>(List<T> data) where T : struct
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            CopyIn(MemoryMarshal.AsBytes(CollectionsMarshal.AsSpan(data)));
        }

        // Copies count elements of data, from managedBufferStartIndex, to the element computeBufferStartIndex.
        public void SetData<T>(List<T> data, int managedBufferStartIndex, int computeBufferStartIndex, int count) where T : struct
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            CopyIn(MemoryMarshal.AsBytes(CollectionsMarshal.AsSpan(data).Slice(managedBufferStartIndex, count)), computeBufferStartIndex * stride);
        }

        // Fills data from the start of the buffer, as far as either reaches.
        public void GetData(Array data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            Span<byte> target = ArrayBytes(data);
            byte[] source = Bytes;
            int length = Math.Min(target.Length, source.Length);
            source.AsSpan(0, length).CopyTo(target);
        }

        public void Release()
        {
            if (data != null)
            {
                data.disposed = true;
                data = null;
            }
        }

        internal NativeBuffer Buffer
        {
            get
            {
                if (data == null)
                {
                    throw new InvalidOperationException("The ComputeBuffer has been released.");
                }
                return data;
            }
        }

        private byte[] Bytes
        {
            get { return Buffer.bytes; }
        }

        private void CopyIn(ReadOnlySpan<byte> source, int offset = 0)
        {
            byte[] target = Bytes;
            if (offset + source.Length > target.Length)
            {
                throw new ArgumentException("The data (" + source.Length + " bytes at " + offset + ") is larger than the ComputeBuffer (" + target.Length + " bytes).");
            }
            source.CopyTo(target.AsSpan(offset));
        }

        private static Span<byte> ArrayBytes(Array array)
        {
            Type element = array.GetType().GetElementType();
            object[] none = new object[0];
            if ((bool)typeof(RuntimeHelpers).GetMethod("IsReferenceOrContainsReferences").MakeGenericMethod(element).Invoke(null, none))
            {
                throw new ArgumentException("Array passed to ComputeBuffer must be blittable (" + element + ").");
            }
            int size = (int)typeof(Unsafe).GetMethod("SizeOf").MakeGenericMethod(element).Invoke(null, none);
            return MemoryMarshal.CreateSpan(ref MemoryMarshal.GetArrayDataReference(array), array.Length * size);
        }
    }
}
