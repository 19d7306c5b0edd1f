// Stand-in for the Unity engine (UnityEngine): MonoBehaviour with its coroutines (null,
// WaitForSeconds, nested IEnumerator, Coroutine, WWW) and Invoke, run by the player loop in
// UnityHost.Runtime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityHost;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly IEnumerator routine;
        internal readonly string method;
        internal int resumeFrame;
        internal float resumeAt = float.NegativeInfinity;
        internal Coroutine waitFor;
        internal bool done;

        internal Coroutine(IEnumerator routine, string method)
        {
            this.routine = routine;
            this.method = method;
            stack.Push(routine);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool onEnabled;
        readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Begin(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Runtime.MethodOf(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            IEnumerator routine;
            try
            {
                routine = (IEnumerator)m.Invoke(this, args);
            }
            catch (Exception e)
            {
                Runtime.ReportError(e, GetType().Name + "." + methodName);
                return null;
            }
            return Begin(routine, methodName);
        }

        Coroutine Begin(IEnumerator routine, string method)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + gameObject.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(routine, method);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.method == methodName) Stop(co);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.routine == routine) Stop(co);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) Stop(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray()) Stop(co);
        }

        void Stop(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        public void Invoke(string methodName, float time)
        {
            Runtime.Invoke(this, methodName, time);
        }

        internal void ResumeCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.waitFor != null)
                {
                    if (!co.waitFor.done) continue;
                    co.waitFor = null;
                }
                else if (Runtime.FrameCount < co.resumeFrame || Runtime.Time < co.resumeAt)
                {
                    continue;
                }
                Advance(co);
            }
        }

        void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Runtime.ReportError(e, GetType().Name + " coroutine");
                    Stop(co);
                    return;
                }
                if (co.done) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) Stop(co);
                    continue;
                }
                object current = top.Current;
                co.resumeAt = float.NegativeInfinity;
                co.resumeFrame = Runtime.FrameCount + 1;
                if (current is WaitForSeconds wait)
                {
                    co.resumeAt = Runtime.Time + wait.seconds;
                }
                else if (current is Coroutine inner)
                {
                    if (!inner.done) co.waitFor = inner;
                }
                else if (current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                return;
            }
        }
    }
}
