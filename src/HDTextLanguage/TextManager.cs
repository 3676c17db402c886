namespace HDTextLanguage
{
    /// <summary>
    /// The text shown to the player, in the language of DataManager.m_eCountryCode.
    /// </summary>
    public class TextManager
    {
        private static TextManager _instance;

        public static TextManager instance
        {
            get
            {
                if (_instance == null)
                    _instance = new TextManager();
                return _instance;
            }
        }

        public string GetText(string key)
        {
            return DataManager.instance.mTextData.GetText(key);
        }
    }
}
