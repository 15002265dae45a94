/*
 * On start, activates one entry of Gogglles chosen by mainmenumanager.gogglenum: 0 the first, 1
 * the second, any other value none.
 */
using UnityEngine;

public class GoggleManager : MonoBehaviour
{
	public GameObject[] Gogglles ;
    
	void Start () {
        if (mainmenumanager.gogglenum == 0) {
            Gogglles[0].SetActive(true);
        }
        else if(mainmenumanager.gogglenum == 1){

            Gogglles[1].SetActive(true);
        }
        else{
        
        }
    }
    
    void Update () {
        
    }
   

}
