/*
 * Keeps one instance alive across scenes to hold the current language and reapply it after each
 * scene load. The first Awake sets the static isLoad, survives loads through DontDestroyOnLoad,
 * takes the language from the stored preference or from initLanguage, and subscribes to
 * sceneLoaded; any later copy destroys itself.
 */
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class LanguageManager : MonoBehaviour
    {
        public static Language mLanguage;

        private Language initLanguage;

        private void Awake()
        {
            if (!isLoad)
            {
                isLoad = true;
                DontDestroyOnLoad(gameObject);

                if (PlayerPrefs.HasKey("Language"))
                {
                    // A stored 1 means English and any other stored value Chinese.
                    mLanguage = PlayerPrefs.GetInt("Language") == 1 ? Language.English : Language.Chinese;
                }
                else
                {
                    mLanguage = initLanguage;
                }

                SceneManager.sceneLoaded += loadedEve;
            }
            else
            {
                Destroy(gameObject);
            }
        }

        public static bool isLoad;

        /// <summary>
        /// FindObjectsOfTypeAll also returns inactive objects, so hidden panels get the new
        /// language before they are shown.
        /// </summary>
        public static void ChangLanguge()
        {
            var images = Resources.FindObjectsOfTypeAll<LanguageImageComponent>();

            foreach (var item in images)
            {
                item.ChangLanguage(mLanguage);
            }

            var texts = Resources.FindObjectsOfTypeAll<LanguageTextComponent>();
            foreach (var item in texts)
            {
                item.ChangLanguage(mLanguage);
            }
        }

        public void loadedEve(Scene s, LoadSceneMode mode)
        {
            ChangLanguge();
        }
    }
}
