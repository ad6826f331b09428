// Stand-in for the Unity engine (UnityEngine): the player's loop, which is not part of Unity's
// scripting API. The start and the tests call it to run frames, to deliver the physics messages
// that this stand-in does not simulate, and to clear the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly List<Exception> errors = new List<Exception>();

        public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

        // One frame of the given real length: Start, Update, due coroutines, due destroys.
        public static void RunFrame(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // One list serves both passes: a script that goes live during them starts next frame.
            List<MonoBehaviour> live = LiveBehaviours();
            foreach (MonoBehaviour behaviour in live)
            {
                if (behaviour.live && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in live)
            {
                if (behaviour.live && behaviour.started)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.done && coroutine.Due)
                {
                    coroutine.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
            foreach (KeyValuePair<Object, double> pending in pendingDestroys.ToArray())
            {
                if (Time.time >= pending.Value - 1e-6)
                {
                    pendingDestroys.Remove(pending);
                    DestroyNow(pending.Key);
                }
            }
            Input.EndFrame();
            PlayerPrefs.Save();
            ThrowErrors();
        }

        // As in Unity, a script's exception stops only that call and the frame goes on; the
        // first one is thrown here, once the frame or message is over, so that it is not lost.
        internal static void Fail(Exception error)
        {
            Console.Error.WriteLine(error);
            errors.Add(error);
        }

        static void ThrowErrors()
        {
            if (errors.Count > 0)
            {
                Exception first = errors[0];
                errors.Clear();
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(first).Throw();
            }
        }

        // Frames of frameSeconds until the given real time has passed.
        public static void Run(float seconds, float frameSeconds)
        {
            for (double left = seconds; left > 1e-6; left -= frameSeconds)
            {
                RunFrame((float)Math.Min(frameSeconds, left));
            }
        }

        // The physics engine's OnTriggerEnter(Collider) to the scripts of an object.
        public static void SendTriggerEnter(GameObject target, Collider other)
        {
            Send(target, "OnTriggerEnter", other);
        }

        // The physics engine's OnControllerColliderHit when the target's CharacterController runs
        // into the other collider.
        public static void SendControllerColliderHit(GameObject target, Collider other)
        {
            Send(target, "OnControllerColliderHit", new ControllerColliderHit(other));
        }

        // A mouse button pressed this frame at a screen position.
        public static void PressMouseButton(int button, Vector3 screenPosition)
        {
            Input.Press(button, screenPosition);
        }

        // Destroys every object and starts time again, for a new scene.
        public static void Reset()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.transform.parent == null)
                {
                    DestroyNow(gameObject);
                }
            }
            objects.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            errors.Clear();
            Time.time = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
            Input.EndFrame();
        }

        static void Send(GameObject target, string message, object argument)
        {
            if (!target.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in target.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Call(behaviour, message, argument);
                }
            }
            ThrowErrors();
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour && behaviour.live)
                    {
                        found.Add(behaviour);
                    }
                }
            }
            return found;
        }

        // Brings the scripts of an object and its children in line with their active state:
        // Awake once when first active, OnEnable and OnDisable as they go live or stop, and the
        // coroutines of the ones no longer active stopped.
        internal static void Refresh(GameObject gameObject)
        {
            if (!gameObject.registered)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            foreach (Component component in gameObject.components.ToArray())
            {
                if (!(component is MonoBehaviour behaviour))
                {
                    continue;
                }
                if (active && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
                bool shouldBeLive = gameObject.activeInHierarchy && behaviour.enabled && !behaviour.destroyed;
                if (shouldBeLive && !behaviour.live)
                {
                    behaviour.live = true;
                    Call(behaviour, "OnEnable");
                }
                else if (!shouldBeLive && behaviour.live)
                {
                    behaviour.live = false;
                    Call(behaviour, "OnDisable");
                }
                if (!gameObject.activeInHierarchy)
                {
                    StopCoroutines(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        static void StopCoroutines(MonoBehaviour behaviour)
        {
            foreach (Coroutine coroutine in coroutines)
            {
                if (coroutine.owner == behaviour)
                {
                    coroutine.done = true;
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj)
            {
                pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.time + delay));
            }
        }

        static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                gameObject.SetActive(false);
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
                gameObject.destroyed = true;
                objects.Remove(gameObject);
                if (gameObject.transform.parent != null)
                {
                    gameObject.transform.parent.children.Remove(gameObject.transform);
                }
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                if (component is MonoBehaviour behaviour)
                {
                    Refresh(component.gameObject);
                    StopCoroutines(behaviour);
                }
                component.gameObject.components.Remove(component);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (method.Name == name)
                        {
                            found = method;
                            break;
                        }
                    }
                }
                methods[key] = found;
            }
            return found;
        }

        static void Call(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            MethodInfo method = FindMethod(behaviour.GetType(), name);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Fail(e.InnerException);
            }
        }
    }
}
