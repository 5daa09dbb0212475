// Stand-in for UnityEngine.AndroidJavaClass: the Java class is the stubs/ class of that full name; none, and it throws, as on a device without it.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly Type type;

        public AndroidJavaClass(string className) : base(null)
        {
            type = typeof(AndroidJavaClass).Assembly.GetType(className) ?? throw new Exception("java.lang.ClassNotFoundException: " + className);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke<object>(type, null, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Invoke<T>(type, null, methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Wrap<T>(type.GetField(fieldName).GetValue(null));
        }
    }
}
