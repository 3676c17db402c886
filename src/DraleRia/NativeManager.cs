/*
 * Connects the game to Android Java code through a singleton component and static helpers that
 * post Java static calls to the Android UI thread. Both runOnUIThread overloads fetch the current
 * activity and application context on the calling thread, then post a runnable, so they return
 * before the Java call runs. Results reach callers through callbacks or static fields.
 * GcmTokenCallback and TodayRewardOn each take one string and record state in DataManager.
 */
using UnityEngine;
using System;
using LitJson;
using System.Diagnostics;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace DraleRia
{
    public class NativeManager : MonoBehaviour
    {
        private static NativeManager _instance;
        public bool mGCMInitFlag;
        public bool mCountryCodeFlag;

        private static string NativeClassName = "com.honeydew.draleria.draleria";
        
        public static NativeManager instance
        {
            get
            {
                // Reuses any NativeManager already in the scene; only when none exists does it
                // create a new GameObject that survives scene loads.
                if (_instance == null)
                {
                    _instance = FindObjectOfType<NativeManager>();
                    if (_instance == null)
                    {
                        GameObject obj = new GameObject("NativeManager");
                        DontDestroyOnLoad(obj);
                        _instance = obj.AddComponent<NativeManager>();
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// Calls the static Java method named by method with the application context as its only
        /// argument and converts the return to T. cb runs on the Android UI thread, not Unity's
        /// main thread.
        /// </summary>
        private static void runOnUIThread<T>(string className, string method, Action<T> cb) {
            AndroidJavaClass mCurrentActivity;
            AndroidJavaObject mActivity;
            AndroidJavaClass jc;
            AndroidJavaObject app;

            mCurrentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            mActivity = mCurrentActivity.GetStatic<AndroidJavaObject>("currentActivity");
            jc = new AndroidJavaClass(className);
            app = mActivity.Call<AndroidJavaObject>("getApplicationContext");

            // The runnable captures jc and app, so they are used later on the UI thread after this
            // method has returned.
            mActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {                
                cb(jc.CallStatic<T>(method, app));
            }));
        }
        private static void runOnUIThread(string className, Action<AndroidJavaClass, AndroidJavaObject> act) {
            AndroidJavaClass mCurrentActivity;
            AndroidJavaObject mActivity;
            AndroidJavaClass jc;
            AndroidJavaObject app;
            
            mCurrentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            mActivity = mCurrentActivity.GetStatic<AndroidJavaObject>("currentActivity");
            jc = new AndroidJavaClass(className);
            app = mActivity.Call<AndroidJavaObject>("getApplicationContext");

            mActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                act(jc, app);
            }));            
        }

        public static void GetCountry(Action<string> cb)
        {
            // The Java class must have a static GetCountry that takes a context and returns a
            // string.
            runOnUIThread(NativeClassName, "GetCountry", cb);
        }

        public static void GetPushToken(Action<string> cb)
        {
            runOnUIThread(NativeClassName, "GetPushToken", cb);            
        }

        public void Start()
        {
        }

        public void GcmTokenCallback(string token)
        {
            // A null or empty token leaves the stored token unchanged, but the flag below is still
            // set, so anything waiting on it proceeds either way.
            if (!string.IsNullOrEmpty(token))
            {
                DataManager.instance.mToken = token;
                UnityEngine.Debug.Log("TelviNo token : " + token);
            }
            
            mGCMInitFlag = true;
        }

        public void TodayRewardOn(string none)
        {
            // In any scene not named "Scene" the call is ignored and no flags change.
            if (SceneManager.GetActiveScene().name.Equals("Scene"))
            {
                // The flags are set even without GM, so the reward state is recorded when no
                // button can be shown yet.
                if (DataManager.instance.GM != null)
                {
                    DataManager.instance.GM.TodayRewardButtonObject.SetActive(true);
                }
                DataManager.instance.mTodayRewardFlag = true;
                DataManager.instance.mCouponPopupTodayRewardUseFlag = true;
            }
        }

        public static string Logger { get { return m_logger; } }

        private static string m_logger;
        private static Action<AndroidJavaClass, AndroidJavaObject> loggerSetUp;
        public static void GetLogger(){           
            string hdutil = "honeydew.com.hdutil.HDUtil";
            // Read here on Unity's main thread: the UI thread may not ask the engine for them.
            string dataPath = Application.dataPath, uniqueID = DataManager.instance.UniqueID;
                        
            // The delegate is built once and reused on later calls; the path and the device id it
            // keeps from the first call stay the same for the install.
            if(loggerSetUp == null)
                loggerSetUp = (jc, app) => {
                    // The result is URL-escaped before it is stored, and Logger stays null until
                    // this runnable has run.
                    m_logger = WWW.EscapeURL(jc.CallStatic<string>("SettingUp", app, dataPath, HDLog.Log, uniqueID));
                };
            runOnUIThread(hdutil, loggerSetUp);
        }
    }
}
