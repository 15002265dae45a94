using UnityEngine;

public class activatestartingcgharachter1 : MonoBehaviour
{
	public GameObject[] charachters;
	// Use this for initialization
	void Start ()
	{
		// Shows the entry saved under charunlock1 by activenextchar1. Unsaved, it shows entry 0.
		charachters [PlayerPrefs.GetInt ("charunlock1")].SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
