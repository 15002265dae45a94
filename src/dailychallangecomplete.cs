/*
 * Grants the daily challenge reward when the player reaches this trigger: the day count from Clock
 * picks which daily flag to set and how many coins to add. Then this character is hidden, the
 * starting-character component on main is turned off and daily is raised to 1.
 */
using UnityEngine;

public class dailychallangecomplete : MonoBehaviour
{

	public GameObject thischar;
	public GameObject main;
	/// <summary>
	/// Static, so other scripts can read it without a reference; Start resets it to 0 each time
	/// this component starts.
	/// </summary>
	public static int daily = 0;
	// Use this for initialization
	void Start ()
	{
		daily = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			// Day 0 gives 300 coins and day 7 gives 4000; more than 7 days matches no branch, so
			// no flag or coins are set, but the lines after still run.
			if (Clock.GetDaysPassed () == 0) {
				
				PlayerPrefs.SetInt ("daily1", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 300);
				
			} else if (Clock.GetDaysPassed () == 1) {
				PlayerPrefs.SetInt ("daily2", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 500);
				
			} else if (Clock.GetDaysPassed () == 2) {
				PlayerPrefs.SetInt ("daily3", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1000);
				
			} else if (Clock.GetDaysPassed () == 3) {
				PlayerPrefs.SetInt ("daily4", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 1500);
				
			} else if (Clock.GetDaysPassed () == 4) {
				PlayerPrefs.SetInt ("daily5", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 2000);
				
			} else if (Clock.GetDaysPassed () == 5) {
				PlayerPrefs.SetInt ("daily6", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 2500);
				
			} else if (Clock.GetDaysPassed () == 6) {
				PlayerPrefs.SetInt ("daily7", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 3000);
				
			} else if (Clock.GetDaysPassed () == 7) {
				PlayerPrefs.SetInt ("daily8", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 4000);
				
			} else {
				
			}
			thischar.gameObject.SetActive (false);
			main.GetComponent<activatestartingcgharachter> ().enabled = false;
			daily = 1;
		}
		
		
	}
}
