/*
 * On player contact, swaps this character object for the next one and saves i into the charunlock
 * key of the first unfinished daily challenge, which activatestartingcgharachter reads back.
 */
using UnityEngine;

public class activenextchar : MonoBehaviour
{
	public GameObject NextChar;
	public GameObject thisChar;
	public int i;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			NextChar.SetActive (true);
			thisChar.SetActive (false);
			// For example, daily1 and daily2 equal to 1 with daily3 unset writes charunlock2; with
			// all eight done, nothing is saved.
			if (PlayerPrefs.GetInt ("daily1") != 1) {
				PlayerPrefs.SetInt ("charunlock",i);
			} else if (PlayerPrefs.GetInt ("daily2") != 1) {
				PlayerPrefs.SetInt ("charunlock1",i);
			} else if (PlayerPrefs.GetInt ("daily3") != 1) {
				PlayerPrefs.SetInt ("charunlock2",i);
			} else if (PlayerPrefs.GetInt ("daily4") != 1) {
				PlayerPrefs.SetInt ("charunlock3",i);
			} else if (PlayerPrefs.GetInt ("daily5") != 1) {
				PlayerPrefs.SetInt ("charunlock4",i);
			} else if (PlayerPrefs.GetInt ("daily6") != 1) {
				PlayerPrefs.SetInt ("charunlock5",i);
			} else if (PlayerPrefs.GetInt ("daily7") != 1) {
				PlayerPrefs.SetInt ("charunlock6",i);
			} else if (PlayerPrefs.GetInt ("daily8") != 1) {
				PlayerPrefs.SetInt ("charunlock7",i);
			} else {
				
			}

		
		}

		
	}
}
