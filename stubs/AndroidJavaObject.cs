// Stand-in for UnityEngine.AndroidJavaObject: a Java object, played here by a stubs/ object whose members are called by reflection.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly object target;

        internal AndroidJavaObject(object target)
        {
            this.target = target;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Invoke<T>(target.GetType(), target, methodName, args);
        }

        // Nothing to free: no Java reference is held.
        public void Dispose()
        {
        }

        // Calls the member of that name and argument count; an AndroidJavaObject argument goes over as the object it wraps.
        internal static T Invoke<T>(Type type, object target, string methodName, object[] args)
        {
            object[] values = args.Select(a => a is AndroidJavaObject o ? o.target : a).ToArray();
            object result = type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == values.Length).Invoke(target, values);
            return Wrap<T>(result);
        }

        internal static T Wrap<T>(object result)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result) : (T)result;
        }
    }
}
