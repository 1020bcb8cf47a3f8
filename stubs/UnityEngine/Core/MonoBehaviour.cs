// Stand-in for UnityEngine.MonoBehaviour: the script base class with its life cycle, coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        // Life-cycle state kept by the stand-in player loop.
        internal bool awoken;
        internal bool onEnableSent;
        internal bool started;
        internal bool startQueued;

        internal override void EnabledChanged()
        {
            if (enabledValue)
            {
                if (awoken && ownerObject != null && ownerObject.IsLive)
                {
                    StandInLoop.SendEnable(this);
                }
            }
            else
            {
                StandInLoop.SendDisable(this);
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StandInLoop.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = Messages.CallForRoutine(this, methodName, value);
            if (routine == null)
            {
                return null;
            }
            return StandInLoop.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            if (routine != null)
            {
                StandInLoop.StopCoroutines(this, c => c.root == routine);
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                StandInLoop.StopCoroutines(this, c => c == routine);
            }
        }

        public void StopCoroutine(string methodName)
        {
            StandInLoop.StopCoroutines(this, c => c.methodName != null && c.methodName == methodName);
        }

        public void StopAllCoroutines()
        {
            StandInLoop.StopCoroutines(this, null);
        }

        public void Invoke(string methodName, float time)
        {
            StandInLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0f)
            {
                Debug.LogError("InvokeRepeating: the repeat rate must be greater than 0.", this);
                return;
            }
            StandInLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            StandInLoop.CancelInvokes(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            StandInLoop.CancelInvokes(this, methodName);
        }

        public bool IsInvoking()
        {
            return StandInLoop.IsInvoking(this, null);
        }

        public bool IsInvoking(string methodName)
        {
            return StandInLoop.IsInvoking(this, methodName);
        }
    }
}
