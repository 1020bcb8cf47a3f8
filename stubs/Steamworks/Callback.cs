// Stand-in for Steamworks.Callback<T>: a handler for one kind of Steam callback, run by SteamAPI.RunCallbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public sealed class Callback<T> : CallbackRegistry.IHandler
    {
        public delegate void DispatchDelegate(T param);

        private readonly DispatchDelegate func;

        private Callback(DispatchDelegate func)
        {
            this.func = func;
        }

        public static Callback<T> Create(DispatchDelegate func)
        {
            Callback<T> callback = new Callback<T>(func);
            CallbackRegistry.handlers.Add(callback);
            return callback;
        }

        void CallbackRegistry.IHandler.Run(object param)
        {
            if (param is T typed && func != null)
            {
                func(typed);
            }
        }
    }

    internal static class CallbackRegistry
    {
        internal interface IHandler
        {
            void Run(object param);
        }

        internal static readonly List<IHandler> handlers = new List<IHandler>();

        internal static void Dispatch(object param)
        {
            foreach (IHandler handler in handlers.ToArray())
            {
                try
                {
                    handler.Run(param);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal static void Clear()
        {
            handlers.Clear();
        }
    }
}
