/*
 * Sets the attached Text to ChineseText for Chinese and to EnglishText for any other language,
 * whenever LanguageManager applies one.
 */
using UnityEngine.UI;

namespace UnityEngine
{
    public class LanguageTextComponent : MonoBehaviour
    {
        private Text mText;

        [Header("-----------------------------------------------")]
        public string ChineseText;

        public string EnglishText;

        public void ChangLanguage(Language language)
        {
            if (mText == null)
            {
                // The Text is fetched on first call, because the manager may also call this on
                // inactive objects.
                mText = GetComponent<Text>();
            }

            switch (language)
            {
                case Language.Chinese:
                    mText.text = ChineseText;
                    break;
                default:
                    mText.text = EnglishText;
                    break;
            }
        }
    }
}
