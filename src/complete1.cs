/*
 * At start, hides daily element n-1 for each of daily1 to daily7 saved as 1, the reverse of
 * challange1complete, which shows ticks for the same keys.
 */
using UnityEngine;

public class complete1 : MonoBehaviour
{
	public GameObject[] daily;
	// Use this for initialization
	void Start ()
	{
		// Only indices 0 to 6 are touched, and each only when its key is 1.
		if (PlayerPrefs.GetInt ("daily1") == 1) {
			daily [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("daily2") == 1) {
			daily [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("daily3") == 1) {
			daily [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("daily4") == 1) {
			daily [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("daily5") == 1) {
			daily [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("daily6") == 1) {
			daily [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("daily7") == 1) {
			daily [6].SetActive (false);
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
