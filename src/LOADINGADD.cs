/*
 * Reads the ADSUNLOCK preference on start; neither method changes any state.
 */
using UnityEngine;
using UnityEngine.UI;


public class LOADINGADD : MonoBehaviour
{

    void Start()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK")== 0)
        {
        }
    }



    void Update()
    {
    }
}
