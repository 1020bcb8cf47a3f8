// Stand-in for UnityEngine.AsyncOperation: a scene load in progress that a coroutine can yield on; it completes on a later frame.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private Action<AsyncOperation> completedHandlers;
        private bool done;

        internal AsyncOperation()
        {
            allowSceneActivation = true;
        }

        // 0.9 once loaded and waiting for activation, 1 when done.
        public float progress { get; internal set; }

        public bool allowSceneActivation { get; set; }

        // A handler added after the operation has completed is called at once.
        public event Action<AsyncOperation> completed
        {
            add
            {
                if (done)
                {
                    Invoke(value);
                }
                else
                {
                    completedHandlers += value;
                }
            }
            remove
            {
                completedHandlers -= value;
            }
        }

        internal override bool KeepWaiting
        {
            get { return !done; }
        }

        internal void Complete()
        {
            progress = 1f;
            done = true;
            Action<AsyncOperation> handlers = completedHandlers;
            completedHandlers = null;
            Invoke(handlers);
        }

        private void Invoke(Action<AsyncOperation> handlers)
        {
            if (handlers == null)
            {
                return;
            }
            foreach (Action<AsyncOperation> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(this);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
