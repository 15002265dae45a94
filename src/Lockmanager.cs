/*
 * Unlocks level buttons 1 through the stored unlockstatus on start, leaving index 0 untouched.
 * mskip asks for a reward video and shows novideo for two seconds when none can be shown; the
 * reward callback then unlocks the next level by calling skip with unlockstatus + 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Parkour simulator 3d
/// </summary>  
public class Lockmanager : MonoBehaviour
{

    public GameObject[] locks;

    public GameObject[] skips;

    public Button[] buttons;
    public bool add;
    

    public int U1;
    
    
    void Start () {

        for (int i = 1; i <= PlayerPrefs.GetInt("unlockstatus"); i++)

        {
            buttons[i].interactable = true;
            locks[i].SetActive(false);
        }
        for (int i = 1; i <= PlayerPrefs.GetInt("unlockstatus"); i++)

        {
            buttons[i].interactable = true;
            locks[i].SetActive(false);
        }
    }
    public GameObject novideo;
    IEnumerator novedio()
    {
        novideo.SetActive(true);
        yield return new WaitForSeconds(2);
        novideo.SetActive(false);
    }

        void Update () {

        
 

    }

    private void AdManager_rewardedVideoEventHandler(string eventName, string msg)
    {
        Debug.Log("Rewarding player...");
        add = true;
        skip(PlayerPrefs.GetInt("unlockstatus") + 1);
        Debug.Log("Event: " + eventName);
    }
   
    public void mskip()
    {
        if (!AdvertisingSystem.ShowRewardVideo(AdManager_rewardedVideoEventHandler))
            StartCoroutine(novedio());
    }

    public void skip(int U)

    {


        // Only the level right after the stored one is accepted, so a repeated callback with the
        // same U changes nothing.
        if (PlayerPrefs.GetInt("unlockstatus") + 1 == U)

        {

            

                PlayerPrefs.SetInt("unlockstatus", U);



                // With unlockstatus 3 and U 4, each pass hides skips[i] and shows skips[i + 1],
                // leaving skips[1..4] hidden and skips[5] shown; skips needs an entry at index U +
                // 1.
                for (int i = 1; i <= PlayerPrefs.GetInt("unlockstatus"); i++)

                {
                    buttons[i].interactable = true;
                    locks[i].SetActive(false);
                    skips[i].SetActive(false);
                    skips[i + 1].SetActive(true);

                }

           

        }

    }
}
