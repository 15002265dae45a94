/*
 * Checks nine mission stages in order when the scene starts, grants each stage's reward, and shows
 * the mission panel for the current stage. The stage number is kept in the missioncompleted
 * preference, and each check requires the stage before it, so stages complete one at a time in
 * sequence. Coin and bottle thresholds are only compared, never deducted. Keys that were never
 * saved read as 0, so a new player starts at stage 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManageMissionSets : MonoBehaviour
{

    public GameObject[] MissionSets;
    public static bool mission1 = false;
    public static bool mission2;
    public static bool mission3;
    public static bool mission4;
    public static bool mission5;
    public static bool mission6;
    public static bool mission7;
    public static bool mission8;
    public static bool mission9;
    /// <summary>
    /// Set to 1 when at least one stage completes during this Start, otherwise it stays 0.
    /// </summary>
    public static int mission;
    void Start()
    {             
        mission = 0;
        print(PlayerPrefs.GetInt("Magnet"));
        // Requirements are cumulative totals from other scenes: coins, bottles, Magnet pickups,
        // SkateBoard count and Buy flags for purchased items.
        if (PlayerPrefs.GetInt("coins") >= 250 && PlayerPrefs.GetInt("missioncompleted") == 0 && PlayerPrefs.GetInt("bottle") >= 2 && PlayerPrefs.GetInt("Magnet") >= 1)
         {
            
            PlayerPrefs.SetInt("missioncompleted", 1);
            mission = 1;         
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 500);
        }
        // Stages can chain within one call: with 300 coins, 2 bottles, 4 magnets and 2
        // skateboards, stage 1 raises coins to 800, which then passes this stage's 750 check too.
        if (PlayerPrefs.GetInt("coins") >= 750 && PlayerPrefs.GetInt("missioncompleted") == 1 && PlayerPrefs.GetInt("Magnet") >= 4 && PlayerPrefs.GetInt("SkateBoard") >= 2)
        {

            PlayerPrefs.SetInt("missioncompleted", 2);
            mission = 1;            
            PlayerPrefs.SetInt("bottle", PlayerPrefs.GetInt("bottle") + 2);
        }
        if (PlayerPrefs.GetInt("coins") >= 1000 && PlayerPrefs.GetInt("missioncompleted") == 2 && PlayerPrefs.GetInt("bottle") >= 4 && PlayerPrefs.GetInt("SkateBoard") >= 12 && PlayerPrefs.GetInt("BuyStefani") == 1)
        {

            
            PlayerPrefs.SetInt("missioncompleted", 3);
            
            mission = 1;
           
            PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 3);
        }
        if (PlayerPrefs.GetInt("coins") >= 2500 && PlayerPrefs.GetInt("missioncompleted") == 3 && PlayerPrefs.GetInt("bottle") >= 6 && PlayerPrefs.GetInt("BuyJasper") == 1 && PlayerPrefs.GetInt("BuyCab2") == 1)
        {

            
            PlayerPrefs.SetInt("missioncompleted", 4);
            mission = 1;            
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1000);
        }
        if (PlayerPrefs.GetInt("coins") >= 5000 && PlayerPrefs.GetInt("missioncompleted") == 4 && PlayerPrefs.GetInt("bottle") >= 10)
        {

            PlayerPrefs.SetInt("missioncompleted", 5);
            mission = 1;          
            PlayerPrefs.SetInt("bottle", PlayerPrefs.GetInt("bottle") + 5);
        }
        if (PlayerPrefs.GetInt("coins") >= 10000 && PlayerPrefs.GetInt("missioncompleted") == 5)
        {
            
            PlayerPrefs.SetInt("missioncompleted", 6);
            mission = 1;           
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 5000);
        }
        if (PlayerPrefs.GetInt("coins") >= 50000 && PlayerPrefs.GetInt("missioncompleted") == 6 && PlayerPrefs.GetInt("BuyCab3") == 1)
        {

            PlayerPrefs.SetInt("missioncompleted", 7);
            mission = 1;            
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
        }
        if (PlayerPrefs.GetInt("coins") >= 1000000 && PlayerPrefs.GetInt("missioncompleted") == 7 && PlayerPrefs.GetInt("BuyGoogle2") == 1)
        {
           
            PlayerPrefs.SetInt("missioncompleted", 8);
            mission = 1;           
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 20000);
        }
        if (PlayerPrefs.GetInt("coins") >= 5000000 && PlayerPrefs.GetInt("missioncompleted") == 8 && PlayerPrefs.GetInt("bottle") >= 50)
        {
            
            PlayerPrefs.SetInt("missioncompleted", 9);
            mission = 1;           
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 25000);
        }

        // missioncompleted ranges from 0 to 9, so MissionSets needs ten entries, one per stage.
        MissionSets[PlayerPrefs.GetInt("missioncompleted")].SetActive(true);
    



    }

   
    
    
    void Update()
    {
        
    }
}
