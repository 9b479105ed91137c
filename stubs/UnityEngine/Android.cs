// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject, AndroidJNI): a phone
// with none of the scanned apps installed, whose secure settings hold its android_id. Call and
// CallStatic print what was asked; Get and GetStatic print nothing. What the phone does not hold
// answers empty.
using System;
using System.Collections.Generic;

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

        /// <summary>The phone's Settings.Secure: its android_id (a 64-bit number in hex).</summary>
        static readonly Dictionary<string, string> secure = new Dictionary<string, string> { { "android_id", "3f9a27c41d6e08b5" } };

        /// <summary>Settings$Secure.getString(resolver, name) answers the setting, or null as Android does
        /// for one not set.</summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            Console.WriteLine("Android " + className + "." + methodName);
            if (className == "android.provider.Settings$Secure" && methodName == "getString")
                return (T)(object)(secure.TryGetValue((string)args[1], out var value) ? value : null);
            return Empty<T>(methodName);
        }

        public T GetStatic<T>(string fieldName) { return Empty<T>(fieldName); }
    }

    public static class AndroidJNI
    {
        public static int AttachCurrentThread() { return 0; }
        public static IntPtr PushLocalFrame(int capacity) { return IntPtr.Zero; }
        public static IntPtr PopLocalFrame(IntPtr result) { return result; }
    }
}
