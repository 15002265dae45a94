/*
 * Every frame logs days and activates the dailychallanges entry at that index.
 */
using UnityEngine;
using UnityEngine.UI;


public class ManageDailyChallanges : MonoBehaviour
{
    int days;
    public GameObject[] dailychallanges;

    void Start ()
	{	
		
	}
	
	void Update ()
	{
        print(days);
        dailychallanges[days].SetActive(true);
	}
}
