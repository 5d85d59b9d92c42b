// The host's part of the Unity engine (a stand-in, not Unity): a frame loop that calls Awake, Start
// and Update by name as the engine does, a clock that fires Invoke timers, the copy that
// Instantiate makes, and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class Timer
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Timer> timers = new List<Timer>();
        private const float FrameTime = 0.1f;

        /// <summary>
        /// Forgets every object and timer, as loading a new scene does.
        /// </summary>
        public static void Reset()
        {
            behaviours.Clear();
            timers.Clear();
        }

        internal static void Register(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                behaviours.Add(behaviour);
                if (component.gameObject.activeInHierarchy)
                {
                    Awake(component.gameObject);
                }
            }
        }

        /// <summary>
        /// Calls Awake once on every behaviour of an active object and of its active children.
        /// </summary>
        internal static void Awake(GameObject gameObject)
        {
            foreach (Component c in gameObject.components.ToArray())
            {
                MonoBehaviour behaviour = c as MonoBehaviour;
                if (behaviour != null && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Awake(child.gameObject);
                }
            }
        }

        /// <summary>
        /// Runs frames for the given time: due Invoke timers fire, then Start runs once before the
        /// first Update of each active behaviour.
        /// </summary>
        public static void Wait(float seconds)
        {
            float end = Time.time + seconds;
            do
            {
                // Each frame moves the clock a fixed 0.1 seconds, or less so the last frame lands
                // on end, where Unity measures real frame time.
                Time.time = Math.Min(end, Time.time + FrameTime);
                Frame();
            } while (Time.time < end);
        }

        public static void Frame()
        {
            Timer due;
            while ((due = timers.Find(t => t.due <= Time.time)) != null)
            {
                timers.Remove(due);
                Call(due.target, due.method);
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.isActiveAndEnabled && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.isActiveAndEnabled)
                {
                    Call(behaviour, "Update");
                }
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float time)
        {
            timers.Add(new Timer { target = target, method = method, due = Time.time + time });
        }

        internal static bool IsScheduled(MonoBehaviour target, string method)
        {
            return timers.Exists(t => t.target == target && t.method == method);
        }

        internal static void Cancel(MonoBehaviour target, string method)
        {
            timers.RemoveAll(t => t.target == target && t.method == method);
        }

        /// <summary>
        /// Calls a method by name as the engine does, private or inherited ones included.
        /// </summary>
        private static void Call(MonoBehaviour target, string method)
        {
            for (Type type = target.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (info != null)
                {
                    try
                    {
                        info.Invoke(target, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        // As the engine does, a script's exception is logged and the frame goes on.
                        Debug.Log("Exception: " + e.InnerException);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Makes a tree built inactive into an active prefab asset, which no frame runs.
        /// </summary>
        internal static void StoreAsset(GameObject prefab)
        {
            foreach (Component c in prefab.GetComponentsInTree())
            {
                behaviours.Remove(c as MonoBehaviour);
            }
            prefab._active = true;
        }

        /// <summary>
        /// Takes the object and its children out of the scene; OnDestroy runs on each behaviour
        /// that woke.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            // Unlike Unity, which destroys an object at the end of the current frame, this takes
            // it out of the scene at once, and it also deactivates the root object, which Unity
            // does not.
            GameObject gameObject = obj as GameObject ?? ((Component)obj).gameObject;
            gameObject.transform.SetParent(null);
            gameObject._active = false;
            foreach (Component c in gameObject.GetComponentsInTree())
            {
                MonoBehaviour behaviour = c as MonoBehaviour;
                if (behaviour != null && behaviour.awoken && behaviours.Remove(behaviour))
                {
                    Call(behaviour, "OnDestroy");
                }
                timers.RemoveAll(t => t.target == c);
            }
        }

        internal static Object Clone(Object original)
        {
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : (GameObject)original;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, null, copies);
            foreach (Object c in copies.Values)
            {
                if (c is MonoBehaviour)
                {
                    PointFieldsAtCopies(c, copies);
                }
            }
            copy._active = source._active;
            if (copy._active)
            {
                Awake(copy);
            }
            return component != null ? copies[component] : copy;
        }

        private static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(source.name);
            copy._active = false;
            copy.transform.SetParent(parent);
            copy.transform.position = source.transform.position;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    // MemberwiseClone copies every field, where Unity's Instantiate copies only
                    // serialized ones. A list or other reference field stays shared between the
                    // copy and the original.
                    Component componentCopy = (Component)c.ShallowCopy();
                    MonoBehaviour behaviour = componentCopy as MonoBehaviour;
                    if (behaviour != null)
                    {
                        behaviour.awoken = false;
                        behaviour.started = false;
                    }
                    copy.Attach(componentCopy);
                    copies[c] = componentCopy;
                }
            }
            foreach (Transform child in source.transform.children)
            {
                Copy(child.gameObject, copy.transform, copies)._active = child.gameObject._active;
            }
            return copy;
        }

        private static void PointFieldsAtCopies(Object copy, Dictionary<Object, Object> copies)
        {
            for (Type type = copy.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only fields that hold an Object directly, on copied MonoBehaviours, are
                    // pointed at the copies. References inside arrays or lists still point at the
                    // originals, where Unity would point them at the copies.
                    Object value = field.GetValue(copy) as Object;
                    if (value != null && copies.ContainsKey(value))
                    {
                        field.SetValue(copy, copies[value]);
                    }
                }
            }
        }
    }
}
