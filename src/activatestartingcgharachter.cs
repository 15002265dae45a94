/*
 * Shows one object from each of eight character arrays at start, indexing each array by a saved
 * charunlock key that activenextchar writes.
 */
using UnityEngine;

public class activatestartingcgharachter : MonoBehaviour
{
	public GameObject[] charachters;
	public GameObject[] charachters1;
	public GameObject[] charachters2;
	public GameObject[] charachters3;
	public GameObject[] charachters4;
	public GameObject[] charachters5;
	public GameObject[] charachters6;
	public GameObject[] charachters7;
	public GameObject[] charachters8;
	// Use this for initialization
	void Start ()
	{
		// An unset key reads as 0, which shows element 0; a stored index past an array's end
		// throws and skips the lines after it.
		charachters [PlayerPrefs.GetInt ("charunlock")].SetActive (true);
		charachters1 [PlayerPrefs.GetInt ("charunlock1")].SetActive (true);
		charachters2 [PlayerPrefs.GetInt ("charunlock2")].SetActive (true);
		charachters3 [PlayerPrefs.GetInt ("charunlock3")].SetActive (true);
		charachters4 [PlayerPrefs.GetInt ("charunlock4")].SetActive (true);
		charachters5 [PlayerPrefs.GetInt ("charunlock5")].SetActive (true);
		charachters6 [PlayerPrefs.GetInt ("charunlock6")].SetActive (true);
		charachters7 [PlayerPrefs.GetInt ("charunlock7")].SetActive (true);


	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
