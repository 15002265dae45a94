/*
 * Holds an inspector-assigned GameObject array; its Start and Update do nothing.
 */
using UnityEngine;

public class DailyChallange1 : MonoBehaviour {
    public GameObject[] DailyChallange;

    void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
