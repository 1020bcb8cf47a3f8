/*
 * Holds one UnityEngine ObjectPool of T per int key in a static dictionary, a separate one for
 * each T. AddObjectPool must register a key before Get and Release use it, and Init drops every
 * pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Pool;

/// <summary>
/// Object pools of one type, each under its own key.
/// </summary>
public static class PoolManager<T> where T : class
{
    private static Dictionary<int, ObjectPool<T>> pools = new Dictionary<int, ObjectPool<T>>();

    public static void Init()
    {
        pools = new Dictionary<int, ObjectPool<T>>();
    }

    public static void AddObjectPool(int key, Func<T> create, Action<T> onGet, Action<T> onRelease, Action<T> onDestroy,
        bool collectionCheck, int defaultCapacity, int maxSize)
    {
        pools[key] = new ObjectPool<T>(create, onGet, onRelease, onDestroy, collectionCheck, defaultCapacity, maxSize);
    }

    public static T Get(int key)
    {
        // A key that was never added throws KeyNotFoundException.
        return pools[key].Get();
    }

    public static void Release(int key, T item)
    {
        pools[key].Release(item);
    }
}
