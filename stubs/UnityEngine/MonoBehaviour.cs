// Stand-in for the Unity engine (UnityEngine): MonoBehaviour with the engine's messages and
// coroutines, as this project's scripts rely on them.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Only the string form of StopCoroutine exists here. Unity's MonoBehaviour also accepts a
    /// Coroutine or an IEnumerator.
    /// </summary>
    public class YieldInstruction { }

    // Counts scaled time: Time.timeScale 0 freezes it, 4 runs it four times as fast.
    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal double resumeAt;
        internal int resumeFrame;
        internal Coroutine waitingFor;
        internal bool done;

        // Runs the routine up to its next yield and notes when it may go on.
        internal void Step()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                done = true;
                Engine.Fail(e);
                return;
            }
            if (!more)
            {
                done = true;
                return;
            }
            object current = routine.Current;
            resumeAt = Time.time;
            resumeFrame = Time.frameCount + 1;
            waitingFor = null;
            if (current is WaitForSeconds wait)
            {
                resumeAt = Time.time + wait.seconds;
            }
            else if (current is Coroutine nested)
            {
                waitingFor = nested;
            }
            else if (current is IEnumerator inner)
            {
                waitingFor = owner.StartCoroutine(inner);
            }
        }

        internal bool Due
        {
            get
            {
                if (waitingFor != null)
                {
                    return waitingFor.done;
                }
                return Time.frameCount >= resumeFrame && Time.time >= resumeAt - 1e-6;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool live;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Begin(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = Engine.FindMethod(GetType(), methodName);
            return Begin((IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine coroutine in Engine.coroutines)
            {
                if (coroutine.owner == this && coroutine.methodName == methodName)
                {
                    coroutine.done = true;
                }
            }
        }

        Coroutine Begin(IEnumerator routine, string methodName)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine, methodName = methodName };
            // As in Unity, an object that is not active in the hierarchy cannot run coroutines.
            if (!gameObject.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                coroutine.done = true;
                return coroutine;
            }
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal override Component CloneFor(GameObject copy)
        {
            MonoBehaviour clone = (MonoBehaviour)base.CloneFor(copy);
            clone.awoken = false;
            clone.started = false;
            clone.live = false;
            return clone;
        }
    }
}
