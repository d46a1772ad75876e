// Stand-in for Unity's Android bridge (UnityEngine): there is no Java VM here. The class
// com.unity3d.player.UnityPlayer hands out the plain stand-in activity below as its
// currentActivity; any other Java object cannot be had.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public virtual T Call<T>(string methodName, params object[] args)
        {
            throw new NotSupportedException("no Java VM here: " + methodName);
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
            {
                return (T)(object)AndroidActivity.current;
            }
            throw new NotSupportedException("no Java VM here: " + className + "." + fieldName);
        }
    }

    /// <summary>
    /// Stand-in for the game's Android activity. It answers getApplicationContext (itself) and
    /// getPackageName (the packageName setting); every other call is logged and kept in calls,
    /// as "name(arg, ...)", so that a caller can see what the game asked of the Android side.
    /// </summary>
    public class AndroidActivity : AndroidJavaObject
    {
        public static readonly AndroidActivity current = new AndroidActivity();
        public static string packageName = "com.example.racing";
        public static readonly List<string> calls = new List<string>();

        public override T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "getApplicationContext")
            {
                return (T)(object)this;
            }
            if (methodName == "getPackageName")
            {
                return (T)(object)packageName;
            }
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Debug.Log("[activity] " + call);
            calls.Add(call);
            return default(T);
        }
    }
}
