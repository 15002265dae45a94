/*
 * Shows a tick for each finished daily challenge at start: TickImage element n-1 appears when
 * dailyn is saved as 1, as dailychallangecomplete sets it.
 */
using UnityEngine;

public class challange1complete : MonoBehaviour
{
	public GameObject[] TickImage;

	// Use this for initialization
	void Start ()
	{
		// Each check stands alone, so ticks for days that are not in a row can show, for example
		// daily1 and daily3 without daily2.
		if(PlayerPrefs.GetInt("daily1")==1){
			TickImage[0].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily2")==1){
			TickImage[1].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily3")==1){
			TickImage[2].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily4")==1){
			TickImage[3].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily5")==1){
			TickImage[4].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily6")==1){
			TickImage[5].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily7")==1){
			TickImage[6].SetActive(true);
		}
		if(PlayerPrefs.GetInt("daily8")==1){
			TickImage[7].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
