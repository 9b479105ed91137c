// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject, AndroidJNI): a phone
// with none of the scanned apps installed. Each call prints what was asked and answers empty.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            Console.WriteLine("Android " + className + "." + methodName);
            return Empty<T>(methodName);
        }

        public T Get<T>(string fieldName) { return Empty<T>(fieldName); }

        /// <summary>No app is installed: lists are empty, strings blank, objects further empty objects
        /// (named after what gave them).</summary>
        protected static T Empty<T>(string name)
        {
            if (typeof(T) == typeof(string)) return (T)(object)"";
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(name);
            return default(T);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Console.WriteLine("Android " + className + "." + methodName);
            return Empty<T>(methodName);
        }

        public T GetStatic<T>(string fieldName) { return Empty<T>(fieldName); }
    }

    public static class AndroidJNI
    {
        public static int AttachCurrentThread() { return 0; }
        public static IntPtr PushLocalFrame(int capacity) { return IntPtr.Zero; }
    }
}
