/*
 * Level buttons store the chosen number in the static mainmenumanager.levelnum, which the gameplay
 * scene reads on start, then show a loading image and load the scene named "Scene" after four
 * seconds; Back loads SelectRobot.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Parkour simulator 3d
/// </summary>  
public class LevelSelectionManager : MonoBehaviour
{

    
    public GameObject loadingImage;
    public Button[] levelButtons;
    public Button[] lckedButtons;
  
    IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(4f);
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        SceneManager.LoadScene("Scene");
    }
   
    //Level buttons on level selection
    public void SelectLevel(int i)
    {
        // LevelManager reads Levels[levelnum - 1], so passing 1 selects the first level.
        mainmenumanager.levelnum = i;
        loadingImage.SetActive(true);
        StartCoroutine(LoadScene());
    }

    //Back button on level selection
    public void Back()
    {
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        SceneManager.LoadScene("SelectRobot");
    }

}
