using UnityEngine;

namespace HDPopup
{
    /// <summary>
    /// Opens popups from their prefabs and shows toasts.
    /// </summary>
    public class PopupManager : MonoBehaviour
    {
        public static PopupManager instance;

        /// <summary>The popups' prefabs, indexed by HDDefine.PopupType.</summary>
        public GameObject[] PopupPrefabs;

        public UILabel ToastLabel;

        /// <summary>Seconds a toast stays.</summary>
        private const float ToastTime = 2f;
        private float mToastTime;

        void Awake()
        {
            instance = this;
        }

        void Update()
        {
            if (mToastTime > 0f)
            {
                mToastTime -= Time.deltaTime;
                if (mToastTime <= 0f)
                    ToastLabel.gameObject.SetActive(false);
            }
        }

        public T CreatePopup<T>(HDDefine.PopupType type) where T : PopupBase
        {
            GameObject popup = Instantiate(PopupPrefabs[(int)type]);
            popup.transform.SetParent(transform);
            popup.SetActive(true);
            return popup.GetComponent<T>();
        }

        /// <summary>
        /// Shows the message on the toast label; it goes after a while unless stayFlag keeps it
        /// until the next toast.
        /// </summary>
        public void CreateToast(string text, bool stayFlag)
        {
            ToastLabel.text = text;
            ToastLabel.gameObject.SetActive(true);
            mToastTime = stayFlag ? 0f : ToastTime;
        }
    }
}
