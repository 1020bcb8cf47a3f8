/*
 * Serializable inclusive pair of sorting orders used for masks and layers; ToString gives text
 * such as "[0,10]" for texture names.
 */
using System;

namespace Talroza.SpriteAlphaMask.Core.Model
{
    [Serializable]
    public struct SortingOrderInterval
    {
        public int From;
        public int To;

        public SortingOrderInterval(int fromValue, int toValue)
        {
            From = fromValue;
            To = toValue;
        }

        public override string ToString()
        {
            return string.Format("[{0},{1}]", From, To);
        }
    }
}
