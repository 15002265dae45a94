/*
 * Swaps the attached Image's sprite when LanguageManager applies a language: Chinese selects
 * ChineseSprite, any other value EnglishSprite.
 */
using UnityEngine.UI;

namespace UnityEngine
{
    public class LanguageImageComponent : MonoBehaviour
    {
        private Image mImage;

        public Sprite ChineseSprite;
        public Sprite EnglishSprite;
        
        public void ChangLanguage(Language language)
        {
            // The Image is fetched on first call, because the manager may also call this on
            // inactive objects.
            if (mImage == null)
            {
                mImage = GetComponent<Image>();
            }

            switch (language)
            {
                case Language.Chinese:
                    mImage.sprite = ChineseSprite;
                    break;
                default:
                    mImage.sprite = EnglishSprite;
                    break;
            }
        }
    }
}
