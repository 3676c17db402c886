// Stand-in for Unity's Android bridge and the device behind it. The activity runs a runnable at
// once, as on the device's UI thread, where the engine's main-thread-only members refuse to answer;
// the native plug-in's static calls are answered by method name from this machine.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        [ThreadStatic]
        internal static bool onUiThread;

        internal static void MainThreadOnly(string member)
        {
            if (onUiThread)
                throw new InvalidOperationException(member + " can only be called from the main thread.");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "getApplicationContext")
                return (T)(object)new AndroidJavaObject();
            throw new MissingMethodException("AndroidJavaObject", methodName);
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "runOnUiThread")
                throw new MissingMethodException("AndroidJavaObject", methodName);
            onUiThread = true;
            try { ((AndroidJavaRunnable)args[0])(); }
            finally { onUiThread = false; }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject();
            throw new MissingFieldException("AndroidJavaClass", fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "GetCountry":
                    return (T)(object)RegionInfo.CurrentRegion.TwoLetterISORegionName;
                case "GetPushToken":
                    return (T)(object)PushToken();
                case "SettingUp":
                    return (T)(object)string.Join("&", args[1], args[2], args[3]);
            }
            throw new MissingMethodException("AndroidJavaClass", methodName);
        }

        /// <summary>The token made once for this install and kept beside its data.</summary>
        private static string PushToken()
        {
            string file = Path.Combine(Application.persistentDataPath, "push_token");
            if (!File.Exists(file))
                File.WriteAllText(file, Guid.NewGuid().ToString("N"));
            return File.ReadAllText(file);
        }
    }
}
