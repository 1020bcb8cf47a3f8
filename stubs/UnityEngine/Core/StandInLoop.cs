// Stand-in for Unity's native player loop: object registry, life-cycle calls, coroutines, Invoke and deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class StandInLoop
    {
        internal const double TimeEpsilon = 1e-5;

        private sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string methodName;
            public double next;
            public float rate;
            public bool done;
        }

        private sealed class TimedDestroy
        {
            public Object target;
            public double at;
        }

        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<ScriptableObject> scriptableObjects = new List<ScriptableObject>();
        private static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<TimedDestroy> timedDestroys = new List<TimedDestroy>();
        private static int fixedPhase;
        private static int endOfFramePhase;

        internal static bool quitRequested;
        internal static int exitCode;
        internal static Action<string, LogType> logSink;
        internal static readonly List<string> resourceRoots = new List<string>();
        internal static readonly Dictionary<string, List<Object>> resources = new Dictionary<string, List<Object>>();
        internal static readonly Dictionary<string, TextAsset> loadedTexts = new Dictionary<string, TextAsset>();

        // ---- registry ----

        internal static void RegisterGameObject(GameObject go)
        {
            gameObjects.Add(go);
        }

        internal static void RegisterBehaviour(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static List<Object> FindObjects(Type type, bool includeInactive, bool firstOnly)
        {
            List<Object> result = new List<Object>();
            if (type == null)
            {
                return result;
            }
            bool wantGameObjects = type.IsAssignableFrom(typeof(GameObject));
            for (int i = 0; i < gameObjects.Count; i++)
            {
                GameObject go = gameObjects[i];
                if (go.isDestroyed || go.IsInPrefabAsset || (!includeInactive && !go.activeInHierarchy))
                {
                    continue;
                }
                if (wantGameObjects)
                {
                    result.Add(go);
                }
                foreach (Component component in go.components)
                {
                    if (!component.isDestroyed && type.IsInstanceOfType(component))
                    {
                        result.Add(component);
                    }
                }
                if (firstOnly && result.Count > 0)
                {
                    return result;
                }
            }
            if (type.IsAssignableFrom(typeof(ScriptableObject)) || typeof(ScriptableObject).IsAssignableFrom(type))
            {
                foreach (ScriptableObject so in scriptableObjects)
                {
                    if (!so.isDestroyed && type.IsInstanceOfType(so))
                    {
                        result.Add(so);
                    }
                }
            }
            return result;
        }

        internal static GameObject FindGameObject(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            bool absolute = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in gameObjects)
            {
                if (go.isDestroyed || !go.IsLive || go.name != parts[parts.Length - 1])
                {
                    continue;
                }
                Transform t = go.transformComponent;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0; i--)
                {
                    t = t.parentTransform;
                    if (t == null || t.name != parts[i])
                    {
                        match = false;
                        break;
                    }
                }
                if (match && (!absolute || t.parentTransform == null))
                {
                    return go;
                }
            }
            return null;
        }

        // ---- life cycle ----

        internal static void Activate(MonoBehaviour behaviour)
        {
            if (behaviour.isDestroyed)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                MethodInfoCall(behaviour, Messages.For(behaviour.GetType()).Awake);
            }
            if (behaviour.enabledValue && !behaviour.isDestroyed && behaviour.ownerObject.IsLive)
            {
                SendEnable(behaviour);
            }
        }

        internal static void SendEnable(MonoBehaviour behaviour)
        {
            if (behaviour.onEnableSent || behaviour.isDestroyed)
            {
                return;
            }
            behaviour.onEnableSent = true;
            if (!behaviour.started && !behaviour.startQueued)
            {
                behaviour.startQueued = true;
                pendingStart.Add(behaviour);
            }
            MethodInfoCall(behaviour, Messages.For(behaviour.GetType()).OnEnable);
        }

        internal static void SendDisable(MonoBehaviour behaviour)
        {
            if (!behaviour.onEnableSent)
            {
                return;
            }
            behaviour.onEnableSent = false;
            MethodInfoCall(behaviour, Messages.For(behaviour.GetType()).OnDisable);
        }

        private static object MethodInfoCall(object target, System.Reflection.MethodInfo method)
        {
            return method == null ? null : Messages.Call(target, method, null);
        }

        // A GameObject (and its active subtree) became live or stopped being live.
        internal static void LiveChanged(GameObject go, bool nowLive)
        {
            if (nowLive)
            {
                ActivateTree(go);
            }
            else
            {
                DeactivateTree(go);
            }
        }

        private static void ActivateTree(GameObject go)
        {
            if (!go.IsLive)
            {
                return;
            }
            foreach (Component component in go.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if ((object)behaviour == null || behaviour.isDestroyed || behaviour.ownerObject != go)
                {
                    continue;
                }
                if (!go.IsLive)
                {
                    return;
                }
                Activate(behaviour);
            }
            foreach (Transform child in go.transformComponent.children.ToArray())
            {
                if (child.ownerObject.activeSelf)
                {
                    ActivateTree(child.ownerObject);
                }
            }
        }

        private static void DeactivateTree(GameObject go)
        {
            foreach (Component component in go.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if ((object)behaviour == null || behaviour.isDestroyed)
                {
                    continue;
                }
                StopCoroutines(behaviour, null);
                SendDisable(behaviour);
            }
            foreach (Transform child in go.transformComponent.children.ToArray())
            {
                if (child.ownerObject.activeSelf)
                {
                    DeactivateTree(child.ownerObject);
                }
            }
        }

        internal static void AwakeScriptableObject(ScriptableObject so)
        {
            scriptableObjects.Add(so);
            Messages.Table table = Messages.For(so.GetType());
            MethodInfoCall(so, table.Awake);
            if (!so.isDestroyed)
            {
                so.onEnableSent = true;
                MethodInfoCall(so, table.OnEnable);
            }
        }

        internal static void FlushStarts()
        {
            int guard = 0;
            while (pendingStart.Count > 0 && guard++ < 1000)
            {
                MonoBehaviour[] batch = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (MonoBehaviour behaviour in batch)
                {
                    behaviour.startQueued = false;
                    if (behaviour.isDestroyed || behaviour.started || !behaviour.onEnableSent)
                    {
                        continue;
                    }
                    behaviour.started = true;
                    IEnumerator routine = MethodInfoCall(behaviour, Messages.For(behaviour.GetType()).Start) as IEnumerator;
                    if (routine != null)
                    {
                        StartCoroutine(behaviour, routine, null);
                    }
                }
            }
        }

        internal enum Phase
        {
            FixedUpdate,
            Update,
            LateUpdate
        }

        internal static void RunPhase(Phase phase)
        {
            MonoBehaviour[] snapshot = behaviours.ToArray();
            foreach (MonoBehaviour behaviour in snapshot)
            {
                if (behaviour.isDestroyed || !behaviour.started || !behaviour.onEnableSent)
                {
                    continue;
                }
                Messages.Table table = Messages.For(behaviour.GetType());
                System.Reflection.MethodInfo method = phase == Phase.Update ? table.Update : phase == Phase.LateUpdate ? table.LateUpdate : table.FixedUpdate;
                if (method != null)
                {
                    Messages.Call(behaviour, method, null);
                }
            }
        }

        internal static void RunFixedSteps()
        {
            int guard = 0;
            while (Time.fixedTimeValue + Time.fixedDeltaTime <= Time.timeValue + TimeEpsilon && guard++ < 100000)
            {
                Time.fixedTimeValue += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                try
                {
                    FlushStarts();
                    RunPhase(Phase.FixedUpdate);
                    fixedPhase++;
                    ResumePhase(Coroutine.Wait.FixedUpdate, fixedPhase);
                }
                finally
                {
                    Time.inFixedStep = false;
                }
            }
        }

        // Sends a message with an optional bool to every script on a live GameObject.
        internal static void SendToAllBehaviours(string message, object argument)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.isDestroyed || !behaviour.ownerObject.IsLive)
                {
                    continue;
                }
                Messages.Table table = Messages.For(behaviour.GetType());
                System.Reflection.MethodInfo method = message == "OnApplicationQuit" ? table.OnApplicationQuit
                    : message == "OnApplicationFocus" ? table.OnApplicationFocus
                    : message == "OnApplicationPause" ? table.OnApplicationPause : null;
                if (method != null)
                {
                    Messages.Call(behaviour, method, argument == null ? null : new[] { argument });
                }
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: the routine is null.", owner);
                return null;
            }
            if (owner.isDestroyed || (object)owner.ownerObject == null || !owner.ownerObject.IsLive)
            {
                string goName = (object)owner.ownerObject != null ? owner.ownerObject.name : owner.GetType().Name;
                Debug.LogError("Coroutine couldn't be started because the the game object '" + goName + "' is inactive!", owner);
                return null;
            }
            Coroutine coroutine = new Coroutine(owner, routine, methodName);
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        // Runs a coroutine until it yields something to wait for, or ends.
        private static void Step(Coroutine c)
        {
            if (c.running || c.finished)
            {
                return;
            }
            c.running = true;
            c.wait = Coroutine.Wait.None;
            try
            {
                while (!c.finished)
                {
                    IEnumerator top = c.stack[c.stack.Count - 1];
                    bool more;
                    try
                    {
                        more = top.MoveNext();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e, c.owner);
                        c.running = false;
                        Finish(c);
                        return;
                    }
                    if (c.finished)
                    {
                        return;
                    }
                    if (!more)
                    {
                        c.stack.RemoveAt(c.stack.Count - 1);
                        if (c.stack.Count == 0)
                        {
                            c.running = false;
                            Finish(c);
                            return;
                        }
                        continue;
                    }
                    if (!Yield(c, top.Current))
                    {
                        return;
                    }
                }
            }
            finally
            {
                c.running = false;
            }
        }

        // Records what the coroutine waits for; true when it goes on at once.
        private static bool Yield(Coroutine c, object value)
        {
            if (value == null)
            {
                WaitNextFrame(c);
                return false;
            }
            WaitForSeconds seconds = value as WaitForSeconds;
            if (seconds != null)
            {
                c.wait = Coroutine.Wait.Seconds;
                c.waitFrame = Time.frameCount;
                c.waitUntil = Time.timeAsDouble + seconds.seconds;
                return false;
            }
            if (value is WaitForFixedUpdate)
            {
                c.wait = Coroutine.Wait.FixedUpdate;
                c.waitPhase = fixedPhase;
                return false;
            }
            if (value is WaitForEndOfFrame)
            {
                c.wait = Coroutine.Wait.EndOfFrame;
                c.waitPhase = endOfFramePhase;
                return false;
            }
            Coroutine child = value as Coroutine;
            if (child != null)
            {
                if (child.finished)
                {
                    return true;
                }
                if (child == c)
                {
                    WaitNextFrame(c);
                    return false;
                }
                c.wait = Coroutine.Wait.Child;
                child.waiters.Add(c);
                return false;
            }
            IEnumerator nested = value as IEnumerator;
            if (nested != null)
            {
                if (c.stack.Contains(nested))
                {
                    WaitNextFrame(c);
                    return false;
                }
                c.stack.Add(nested);
                return true;
            }
            YieldInstruction instruction = value as YieldInstruction;
            if (instruction != null)
            {
                c.wait = Coroutine.Wait.Poll;
                c.waitFrame = Time.frameCount;
                c.waitInstruction = instruction;
                return false;
            }
            WaitNextFrame(c);
            return false;
        }

        private static void WaitNextFrame(Coroutine c)
        {
            c.wait = Coroutine.Wait.NextFrame;
            c.waitFrame = Time.frameCount;
        }

        // Ends a coroutine that ran to completion; coroutines waiting on it go on.
        private static void Finish(Coroutine c)
        {
            c.finished = true;
            c.wait = Coroutine.Wait.None;
            Coroutine[] waiters = c.waiters.ToArray();
            c.waiters.Clear();
            foreach (Coroutine waiter in waiters)
            {
                if (!waiter.finished && waiter.wait == Coroutine.Wait.Child)
                {
                    Step(waiter);
                }
            }
        }

        // Stops a coroutine; as in Unity, a coroutine waiting on a stopped one is left waiting.
        private static void Stop(Coroutine c)
        {
            c.finished = true;
            c.wait = Coroutine.Wait.None;
            c.waiters.Clear();
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (ReferenceEquals(c.owner, owner) && !c.finished && (match == null || match(c)))
                {
                    Stop(c);
                }
            }
        }

        private static bool OwnerLive(Coroutine c)
        {
            return !c.owner.isDestroyed && (object)c.owner.ownerObject != null && c.owner.ownerObject.IsLive;
        }

        // After Update: coroutines waiting a frame, on seconds or on a yield instruction.
        internal static void ResumeAfterUpdate()
        {
            int frame = Time.frameCount;
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.finished || c.running)
                {
                    continue;
                }
                if (!OwnerLive(c))
                {
                    Stop(c);
                    continue;
                }
                switch (c.wait)
                {
                    case Coroutine.Wait.NextFrame:
                        if (c.waitFrame < frame)
                        {
                            Step(c);
                        }
                        break;
                    case Coroutine.Wait.Seconds:
                        if (c.waitFrame < frame && Time.timeValue >= c.waitUntil - TimeEpsilon)
                        {
                            Step(c);
                        }
                        break;
                    case Coroutine.Wait.Poll:
                        if (c.waitFrame < frame)
                        {
                            bool keepWaiting;
                            try
                            {
                                keepWaiting = c.waitInstruction.KeepWaiting;
                            }
                            catch (Exception e)
                            {
                                Debug.LogException(e, c.owner);
                                Stop(c);
                                break;
                            }
                            if (!keepWaiting)
                            {
                                Step(c);
                            }
                        }
                        break;
                }
            }
        }

        private static void ResumePhase(Coroutine.Wait wait, int phase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.finished || c.running || c.wait != wait || c.waitPhase >= phase)
                {
                    continue;
                }
                if (!OwnerLive(c))
                {
                    Stop(c);
                    continue;
                }
                Step(c);
            }
        }

        internal static void ResumeEndOfFrame()
        {
            endOfFramePhase++;
            ResumePhase(Coroutine.Wait.EndOfFrame, endOfFramePhase);
        }

        // ---- Invoke and timed Destroy ----

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            invokes.Add(new InvokeEntry
            {
                owner = owner,
                methodName = methodName,
                next = Time.timeAsDouble + time,
                rate = repeatRate
            });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string methodName)
        {
            foreach (InvokeEntry entry in invokes)
            {
                if (ReferenceEquals(entry.owner, owner) && (methodName == null || entry.methodName == methodName))
                {
                    entry.done = true;
                }
            }
        }

        internal static bool IsInvoking(MonoBehaviour owner, string methodName)
        {
            foreach (InvokeEntry entry in invokes)
            {
                if (!entry.done && ReferenceEquals(entry.owner, owner) && (methodName == null || entry.methodName == methodName))
                {
                    return true;
                }
            }
            return false;
        }

        internal static void RunTimers()
        {
            double now = Time.timeValue;
            foreach (InvokeEntry entry in invokes.ToArray())
            {
                if (entry.done)
                {
                    continue;
                }
                if (entry.owner.isDestroyed)
                {
                    entry.done = true;
                    continue;
                }
                if (now < entry.next - TimeEpsilon)
                {
                    continue;
                }
                if (entry.rate > 0f)
                {
                    entry.next += entry.rate;
                }
                else
                {
                    entry.done = true;
                }
                System.Reflection.MethodInfo method = Messages.FindInvokable(entry.owner.GetType(), entry.methodName);
                if (method == null)
                {
                    Debug.LogError("Trying to Invoke method: " + entry.owner.GetType().Name + "." + entry.methodName + " couldn't be called.", entry.owner);
                    continue;
                }
                Messages.Call(entry.owner, method, null);
            }
            foreach (TimedDestroy timed in timedDestroys.ToArray())
            {
                if (!timed.target || now >= timed.at - TimeEpsilon)
                {
                    timedDestroys.Remove(timed);
                    if (timed.target)
                    {
                        ScheduleDestroy(timed.target, 0f);
                    }
                }
            }
        }

        // ---- Destroy ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (delay > 0f)
            {
                timedDestroys.Add(new TimedDestroy { target = obj, at = Time.timeAsDouble + delay });
                return;
            }
            if (!obj.destroyQueued)
            {
                obj.destroyQueued = true;
                destroyQueue.Add(obj);
            }
        }

        internal static void ProcessDestroyQueue()
        {
            int guard = 0;
            while (destroyQueue.Count > 0 && guard++ < 1000)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object obj in batch)
                {
                    obj.destroyQueued = false;
                    if (!obj.isDestroyed)
                    {
                        DestroyNow(obj);
                    }
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.isDestroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if ((object)go != null)
            {
                DestroyGameObject(go);
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.", obj);
                return;
            }
            MonoBehaviour behaviour = obj as MonoBehaviour;
            if ((object)behaviour != null)
            {
                DestroyBehaviour(behaviour);
                return;
            }
            Component component = obj as Component;
            if ((object)component != null)
            {
                if ((object)component.ownerObject != null)
                {
                    component.ownerObject.components.Remove(component);
                }
                component.isDestroyed = true;
                return;
            }
            ScriptableObject so = obj as ScriptableObject;
            if ((object)so != null)
            {
                Messages.Table table = Messages.For(so.GetType());
                if (so.onEnableSent)
                {
                    so.onEnableSent = false;
                    MethodInfoCall(so, table.OnDisable);
                }
                MethodInfoCall(so, table.OnDestroy);
                so.isDestroyed = true;
                scriptableObjects.Remove(so);
                return;
            }
            obj.isDestroyed = true;
        }

        private static void DestroyBehaviour(MonoBehaviour behaviour)
        {
            StopCoroutines(behaviour, null);
            CancelInvokes(behaviour, null);
            SendDisable(behaviour);
            if (behaviour.awoken && !behaviour.isDestroyed)
            {
                MethodInfoCall(behaviour, Messages.For(behaviour.GetType()).OnDestroy);
            }
            StopCoroutines(behaviour, null);
            if ((object)behaviour.ownerObject != null)
            {
                behaviour.ownerObject.components.Remove(behaviour);
            }
            behaviour.isDestroyed = true;
        }

        private static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transformComponent.children)
            {
                CollectTree(child.ownerObject, tree);
            }
        }

        // Destroys a GameObject and its children: OnDisable where enabled, then OnDestroy, parents first.
        private static void DestroyGameObject(GameObject go)
        {
            if (go.isDestroyed || go.beingDestroyed)
            {
                return;
            }
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (GameObject g in tree)
            {
                g.beingDestroyed = true;
            }
            foreach (GameObject g in tree)
            {
                foreach (Component component in g.components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if ((object)behaviour != null && !behaviour.isDestroyed)
                    {
                        StopCoroutines(behaviour, null);
                        CancelInvokes(behaviour, null);
                        SendDisable(behaviour);
                    }
                }
            }
            foreach (GameObject g in tree)
            {
                foreach (Component component in g.components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if ((object)behaviour != null && behaviour.awoken && !behaviour.isDestroyed)
                    {
                        MethodInfoCall(behaviour, Messages.For(behaviour.GetType()).OnDestroy);
                    }
                }
            }
            go.transformComponent.AttachRaw(null);
            foreach (GameObject g in tree)
            {
                foreach (Component component in g.components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if ((object)behaviour != null)
                    {
                        StopCoroutines(behaviour, null);
                        CancelInvokes(behaviour, null);
                    }
                    component.isDestroyed = true;
                }
                g.isDestroyed = true;
            }
        }

        // Destroys every root that is not DontDestroyOnLoad (nor a prefab asset), at once.
        internal static void DestroyScene()
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (!go.isDestroyed && go.transformComponent.parentTransform == null && !go.dontDestroyOnLoad && !go.isPrefabAsset)
                {
                    DestroyGameObject(go);
                }
            }
        }

        internal static void Compact()
        {
            gameObjects.RemoveAll(g => g.isDestroyed);
            behaviours.RemoveAll(b => b.isDestroyed);
            coroutines.RemoveAll(c => c.finished);
            invokes.RemoveAll(e => e.done);
        }

        // Destroys every object at once and clears all engine state.
        internal static void ResetAll()
        {
            // A few passes, in case OnDestroy made new objects.
            for (int pass = 0; pass < 5 && (gameObjects.Count > 0 || scriptableObjects.Count > 0); pass++)
            {
                foreach (GameObject go in gameObjects.ToArray())
                {
                    if (!go.isDestroyed && go.transformComponent.parentTransform == null)
                    {
                        DestroyGameObject(go);
                    }
                }
                foreach (ScriptableObject so in scriptableObjects.ToArray())
                {
                    DestroyNow(so);
                }
                gameObjects.RemoveAll(g => g.isDestroyed);
            }
            foreach (Coroutine c in coroutines)
            {
                c.finished = true;
            }
            gameObjects.Clear();
            behaviours.Clear();
            scriptableObjects.Clear();
            pendingStart.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            timedDestroys.Clear();
            resources.Clear();
            loadedTexts.Clear();
            fixedPhase = 0;
            endOfFramePhase = 0;
            quitRequested = false;
            exitCode = 0;
            Time.ResetClock();
            Application.isPlaying = false;
            Application.targetFrameRate = -1;
            Application.ClearEvents();
        }
    }
}
