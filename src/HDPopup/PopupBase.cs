using UnityEngine;

namespace HDPopup
{
    /// <summary>
    /// A popup's life cycle: the engine's messages reach the popup as InitializePopup, StartPopup,
    /// EnablePopup, DisablePopup, UpdatePopup and LateUpdatePopup.
    /// </summary>
    public class PopupBase : MonoBehaviour
    {
        public GameObject m_MeObject;
        public TweenPosition m_TweenPosition;
        public TweenRotation m_TweenRotation;
        public TweenScale m_TweenScale;
        public TweenAlpha m_TweenAlpha;
        public UIPanel m_Panel;
        public UIWidget MainBackgroundSprite;
        public GameObject BackgroundObject;

        public delegate void PopupDelegate();
        public PopupDelegate DeleteDelegate;
        /// <summary>Runs once the popup has appeared.</summary>
        public PopupDelegate OpenAfterDelegate;

        /// <summary>Seconds the appear animation takes.</summary>
        private const float AppearTime = 0.2f;
        /// <summary>Seconds into the appear animation; negative when it is not running.</summary>
        private float mAppearTime = -1f;

        void Awake() { InitializePopup(); }
        void Start() { StartPopup(); }
        void OnEnable() { EnablePopup(); }
        void OnDisable() { DisablePopup(); }
        void LateUpdate() { LateUpdatePopup(); }

        void Update()
        {
            if (mAppearTime >= 0f)
                Appear();

            UpdatePopup();
        }

        protected virtual void InitializePopup() { }
        protected virtual void StartPopup() { }
        protected virtual void EnablePopup() { }
        protected virtual void DisablePopup() { }
        protected virtual void UpdatePopup() { }
        protected virtual void LateUpdatePopup() { }

        /// <summary>
        /// Starts the popup's appear animation; OpenAfterDelegate runs when it ends.
        /// </summary>
        public void SetAppearAnimationType(HDDefine.PopupAnimationType type)
        {
            switch (type)
            {
                case HDDefine.PopupAnimationType.Scale2:
                    // Grows from nothing to its full size.
                    mAppearTime = 0f;
                    transform.localScale = new Vector3(0f, 0f, 1f);
                    break;
            }
        }

        private void Appear()
        {
            mAppearTime += Time.deltaTime;
            float scale = System.Math.Min(mAppearTime / AppearTime, 1f);
            transform.localScale = new Vector3(scale, scale, 1f);

            if (scale >= 1f)
            {
                mAppearTime = -1f;
                if (OpenAfterDelegate != null)
                    OpenAfterDelegate();
            }
        }

        public void ClosePopup()
        {
            Destroy(gameObject);
        }
    }
}
