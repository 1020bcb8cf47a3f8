// Stand-in for Unity.Collections.NativeArray<T>: a fixed-length array over a managed byte buffer, also used for views of texture memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Unity.Collections
{
    // The memory behind one or more NativeArrays; textures and readbacks own theirs and hand out views.
    internal sealed class NativeBuffer
    {
        internal byte[] bytes;
        internal bool disposed;

        internal NativeBuffer(int byteLength)
        {
            bytes = new byte[byteLength];
        }

        internal NativeBuffer(byte[] bytes)
        {
            this.bytes = bytes;
        }
    }

    public struct NativeArray<T> : IDisposable, IEnumerable<T> where T : struct
    {
        private static readonly int ElementSize = Unsafe.SizeOf<T>();

        private NativeBuffer buffer;
        private int byteOffset;
        private int length;
        private Allocator allocator;

        /// <summary>
        /// options is ignored: the buffer is a new byte array, so it is zeroed even for
        /// UninitializedMemory, unlike Unity, which leaves that memory as it finds it.
        /// </summary>
        public NativeArray(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory)
        {
            CheckArguments(length, allocator);
            buffer = new NativeBuffer(length * Unsafe.SizeOf<T>());
            byteOffset = 0;
            this.length = length;
            this.allocator = allocator;
        }

        public NativeArray(T[] array, Allocator allocator)
        {
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }
            CheckArguments(array.Length, allocator);
            buffer = new NativeBuffer(array.Length * Unsafe.SizeOf<T>());
            byteOffset = 0;
            length = array.Length;
            this.allocator = allocator;
            array.AsSpan().CopyTo(AsSpan());
        }

        // A view of memory someone else owns (a texture, a readback): Dispose leaves that memory alone.
        internal static NativeArray<T> View(NativeBuffer buffer, int byteOffset, int length)
        {
            CheckElementType();
            NativeArray<T> view = new NativeArray<T>();
            view.buffer = buffer;
            view.byteOffset = byteOffset;
            view.length = length;
            view.allocator = Allocator.None;
            return view;
        }

        public int Length
        {
            get { return length; }
        }

        public T this[int index]
        {
            get
            {
                // Bounds and disposal are checked on every access here, while Unity checks them
                // only when collection safety checks are enabled and otherwise reads without
                // checking.
                if (buffer == null || buffer.disposed || (uint)index >= (uint)length)
                {
                    CheckIndex(index);
                }
                return Unsafe.ReadUnaligned<T>(ref buffer.bytes[byteOffset + index * ElementSize]);
            }
            set
            {
                if (buffer == null || buffer.disposed || (uint)index >= (uint)length)
                {
                    CheckIndex(index);
                }
                Unsafe.WriteUnaligned(ref buffer.bytes[byteOffset + index * ElementSize], value);
            }
        }

        public void Dispose()
        {
            if (buffer == null)
            {
                if (allocator == Allocator.Invalid)
                {
                    throw new InvalidOperationException("The NativeArray can not be Disposed because it was not allocated with a valid allocator.");
                }
                throw new ObjectDisposedException("NativeArray`1", "The NativeArray has been deallocated.");
            }
            CheckAlive();
            if (allocator > Allocator.None)
            {
                buffer.disposed = true;
                buffer.bytes = null;
            }
            buffer = null;
        }

        public void CopyFrom(T[] array)
        {
            CheckAlive();
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }
            CheckSameLength(array.Length);
            array.AsSpan().CopyTo(AsSpan());
        }

        public void CopyFrom(NativeArray<T> array)
        {
            CheckAlive();
            array.CheckAlive();
            CheckSameLength(array.length);
            array.AsSpan().CopyTo(AsSpan());
        }

        public void CopyTo(T[] array)
        {
            CheckAlive();
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }
            CheckSameLength(array.Length);
            AsSpan().CopyTo(array);
        }

        public void CopyTo(NativeArray<T> array)
        {
            CheckAlive();
            array.CheckAlive();
            CheckSameLength(array.length);
            AsSpan().CopyTo(array.AsSpan());
        }

        public T[] ToArray()
        {
            CheckAlive();
            return AsSpan().ToArray();
        }

        public IEnumerator<T> GetEnumerator()
        {
            CheckAlive();
            for (int i = 0; i < length; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal Span<T> AsSpan()
        {
            CheckAlive();
            return MemoryMarshal.Cast<byte, T>(buffer.bytes.AsSpan(byteOffset, length * Unsafe.SizeOf<T>()));
        }

        private static void CheckArguments(int length, Allocator allocator)
        {
            CheckElementType();
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length), "Length must be >= 0");
            }
            if (allocator <= Allocator.None)
            {
                throw new ArgumentException("Allocator must be Temp, TempJob or Persistent", nameof(allocator));
            }
        }

        private static void CheckElementType()
        {
            if (RuntimeHelpers.IsReferenceOrContainsReferences<T>())
            {
                throw new ArgumentException(typeof(T) + " used in NativeArray<" + typeof(T) + "> must be unmanaged (contain no managed types).");
            }
        }

        private void CheckAlive()
        {
            if (buffer == null || buffer.disposed)
            {
                throw new ObjectDisposedException("NativeArray`1", "The NativeArray has been deallocated, it is not allowed to access it.");
            }
        }

        private void CheckIndex(int index)
        {
            CheckAlive();
            if ((uint)index >= (uint)length)
            {
                throw new IndexOutOfRangeException("Index " + index + " is out of range of '" + length + "' Length.");
            }
        }

        private void CheckSameLength(int otherLength)
        {
            if (otherLength != length)
            {
                throw new ArgumentException("source and destination length must be the same");
            }
        }
    }
}
