// Stand-in for UnityEngine.InputSystem.Utilities.ReadOnlyArray: a read-only view over an array.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.InputSystem.Utilities
{
    public struct ReadOnlyArray<TValue> : IReadOnlyList<TValue>
    {
        internal TValue[] m_Array;
        internal int m_StartIndex;
        internal int m_Length;

        public ReadOnlyArray(TValue[] array)
        {
            m_Array = array;
            m_StartIndex = 0;
            m_Length = array != null ? array.Length : 0;
        }

        public int Count
        {
            get { return m_Length; }
        }

        public TValue this[int index]
        {
            get
            {
                if (index < 0 || index >= m_Length)
                {
                    throw new ArgumentOutOfRangeException(nameof(index), "Index " + index + " is out of range of the " + m_Length + " elements.");
                }
                return m_Array[m_StartIndex + index];
            }
        }

        public Enumerator GetEnumerator()
        {
            return new Enumerator(m_Array, m_StartIndex, m_Length);
        }

        IEnumerator<TValue> IEnumerable<TValue>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return "ReadOnlyArray<" + typeof(TValue).Name + ">[" + m_Length + "]";
        }

        public struct Enumerator : IEnumerator<TValue>
        {
            private readonly TValue[] m_Array;
            private readonly int m_Start;
            private readonly int m_End;
            private int m_Index;

            internal Enumerator(TValue[] array, int start, int length)
            {
                m_Array = array;
                m_Start = start;
                m_End = start + length;
                m_Index = start - 1;
            }

            public TValue Current
            {
                get { return m_Array[m_Index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                if (m_Index < m_End)
                {
                    m_Index++;
                }
                return m_Index < m_End;
            }

            public void Reset()
            {
                m_Index = m_Start - 1;
            }

            public void Dispose()
            {
            }
        }
    }
}
