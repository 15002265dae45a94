/*
 * Sets up a gameplay scene from the static mainmenumanager.levelnum by activating the matching
 * level object and skybox, and handles the pause, fail and completion buttons. Pause sets both
 * Time.timeScale and AudioListener.volume to 0; Resume, Restart and SaveMe set both back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Parkour simulator 3d
/// </summary>  
public class LevelManager : MonoBehaviour
{

    public GameObject[] Levels; //Level Arrangement according to the levelnum index
    public Material[] skyboxes;
    public GameObject pausepannal;
    public GameObject FailPanal;
    public GameObject NotEnoughKeys;
    public GameObject loadingpanal;
   

    void Start ()
    {
		Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
		// levelnum is 1-based, so level 3 activates Levels[2]; Levels and skyboxes need an entry
		// for each level number in use.
		Levels [mainmenumanager.levelnum - 1].SetActive (true);
		// The per-run coin and bottle counts are zeroed on every load of this scene.
		PlayerPrefs.SetInt("currentcoin", 0);
        PlayerPrefs.SetInt("currentbottle",0);
		RenderSettings.skybox = skyboxes [mainmenumanager.levelnum - 1];//skyboxes setted according to the level arrangement
    }
    

    void Update ()
    {
        
    }

    public void Next()
    {
        loadingpanal.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK")== 0)
        {
            
        }
        // Levels run from 1 to 15: finishing 14 plays 15 next, and finishing 15 loads scene index
        // 0 instead.
        if (mainmenumanager.levelnum < 15)
        {
            mainmenumanager.levelnum++;
            
            Application.LoadLevel(1);
        }
        else
        {
            Application.LoadLevel(0);
        }
    }
  
    public void Home()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here in case the game
        // was paused.
        Time.timeScale = 1.0f;
        Application.LoadLevel(0);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
        }
    }
    public void Restart()
    {
        loadingpanal.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
        }
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        Application.LoadLevel(1);
        AdvertisingSystem.ShowCpVideoAd();
    }
    public void Pause()
    {
        Time.timeScale = 0.0f;
        AudioListener.volume = 0.0f;
        pausepannal.SetActive(true);
        AdvertisingSystem.ShowCpVideoAd();
    }
    public void Resume()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
        }
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        pausepannal.SetActive(false);
    }
    public void SaveMe()
    {
        // A save costs one stored key; currentkeys is lowered only while it is positive, so it
        // never goes below 0.
        if (PlayerPrefs.GetInt("keys") >= 1)
        {
            FailPanal.SetActive(false);
            if(PlayerPrefs.GetInt("ADSUNLOCK")== 0)
            {
            }
            PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys")-1);
            if (PlayerPrefs.GetInt("currentkeys") > 0)
            {
                PlayerPrefs.SetInt("currentkeys", PlayerPrefs.GetInt("currentkeys") - 1);
            }
            else
            {

            }
            Time.timeScale = 1.0f;
            AudioListener.volume = 1.0f;
        }
        else
        {
            NotEnoughKeys.SetActive(true);
        }
    }
    public void BackFromNotEnoughCoins()
    {
        NotEnoughKeys.SetActive(false);
    }

}
