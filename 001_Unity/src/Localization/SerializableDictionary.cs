using System;
using System.Collections.Generic;

namespace Localization
{
    /// <summary>
    /// A dictionary that Unity's inspector can keep.
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
