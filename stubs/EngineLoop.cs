// Stand-in for the engine's player loop, called by the example and the tests in place of the engine:
// each RunFrame is one frame of a given length on a clock of frames, not the wall clock.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly Queue<(string gameObject, string method, string message)> messages = new Queue<(string, string, string)>();
        private static readonly List<(IEnumerator routine, float wakeAt)> coroutines = new List<(IEnumerator, float)>();
        private static Touch? tap;

        // A tap on the screen at this point, seen as one touch that began during the next frame only.
        public static void Tap(float x, float y)
        {
            tap = new Touch { position = new Vector2(x, y), phase = TouchPhase.Began };
        }

        public static void RunFrame(float seconds)
        {
            Time.realtimeSinceStartup += seconds;
            Input.touch = tap;
            tap = null;
            for (int n = messages.Count; n > 0; n--)
            {
                var m = messages.Dequeue();
                GameObject.Find(m.gameObject).SendMessage(m.method, m.message);
            }
            foreach (GameObject go in GameObject.all.ToArray().Where(go => go.activeSelf))
                foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                    GameObject.Call(script, "Update");
            foreach (var c in coroutines.ToArray().Where(c => c.wakeAt <= Time.realtimeSinceStartup))
            {
                coroutines.Remove(c);
                Resume(c.routine);
            }
            Input.touch = null;
        }

        // Runs a coroutine to its next yield and keeps it until its wait is over.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                coroutines.Add((routine, Time.realtimeSinceStartup + (wait == null ? 0 : wait.seconds)));
            }
        }
    }
}
