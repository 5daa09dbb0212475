// Stand-in for UnityEngine.MonoBehaviour: a script; the frame loop calls its Update and resumes its coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        public void StartCoroutine(string methodName, object value = null)
        {
            object[] args = value == null ? new object[0] : new[] { value };
            EngineLoop.Resume((IEnumerator)GameObject.Call(this, methodName, args));
        }
    }
}
