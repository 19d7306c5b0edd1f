// Stand-in for the Unity engine's UI and events (UnityEngine.UI, UnityEngine.Events): the UI
// components hold their values, and UnityEvent calls its listeners, both those added in code and
// those a scene sets in the inspector (persistent listeners, remapped when a prefab is cloned).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityHost;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        /// <summary>An inspector listener: a method of a scene object, with an optional argument.</summary>
        protected class Persistent
        {
            public Object target;
            public string method;
            public object argument;
            public bool hasArgument;
        }

        protected List<Persistent> persistent = new List<Persistent>();

        /// <summary>Host: a listener as a scene sets it in the inspector.</summary>
        public void AddPersistentListener(Object target, string method)
        {
            persistent.Add(new Persistent { target = target, method = method });
        }

        public void AddPersistentListener(Object target, string method, object argument)
        {
            persistent.Add(new Persistent { target = target, method = method, argument = argument, hasArgument = true });
        }

        protected void InvokePersistent(object[] dynamicArgs)
        {
            foreach (Persistent p in persistent.ToArray())
            {
                if (p.target == null) continue;
                MethodInfo m = Runtime.MethodOf(p.target.GetType(), p.method);
                if (m == null) throw new MissingMethodException(p.target.GetType().Name, p.method);
                object[] args = m.GetParameters().Length == 0 ? null : p.hasArgument ? new[] { p.argument } : dynamicArgs;
                try
                {
                    m.Invoke(p.target, args);
                }
                catch (TargetInvocationException e)
                {
                    Runtime.ReportError(e, p.target.GetType().Name + "." + p.method);
                }
            }
        }

        internal UnityEventBase CloneWith(Func<Object, Object> remap)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (Persistent p in persistent)
                copy.persistent.Add(new Persistent { target = remap(p.target), method = p.method, argument = p.argument, hasArgument = p.hasArgument });
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void RemoveListener(UnityAction call) { listeners.RemoveAll(l => l == call); }

        public void RemoveAllListeners() { listeners.Clear(); }

        /// <summary>
        /// Each listener added in code runs in its own try, so one that throws is reported through
        /// Runtime.ReportError and the rest still run; in Unity an exception from a listener leaves
        /// Invoke, and the later listeners are skipped.
        /// </summary>
        public void Invoke()
        {
            InvokePersistent(null);
            foreach (UnityAction call in listeners.ToArray())
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Runtime.ReportError(e, call.Method.DeclaringType?.Name + "." + call.Method.Name);
                }
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void RemoveListener(UnityAction<T0> call) { listeners.RemoveAll(l => l == call); }

        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke(T0 arg0)
        {
            InvokePersistent(new object[] { arg0 });
            foreach (UnityAction<T0> call in listeners.ToArray())
            {
                try
                {
                    call(arg0);
                }
                catch (Exception e)
                {
                    Runtime.ReportError(e, call.Method.DeclaringType?.Name + "." + call.Method.Name);
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public abstract class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";

        public Font font { get; set; }

        public int fontSize { get; set; } = 14;

        public TextAnchor alignment { get; set; }
    }

    public class Shadow : Behaviour
    {
        public Color effectColor { get; set; } = Color.black;
    }

    public class Outline : Shadow { }

    public class Selectable : Behaviour { }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }

        bool isOnValue = true;

        public Graphic graphic;

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

        public bool isOn
        {
            get { return isOnValue; }
            set
            {
                if (isOnValue == value) return;
                isOnValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int> { }

        int valueField;

        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        public int value
        {
            get { return valueField; }
            set
            {
                if (valueField == value) return;
                valueField = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
    }
}
