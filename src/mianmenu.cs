/*
 * Controls the main menu scene: it resets time scale and volume on start, loads the
 * robot-selection scene on Play, and opens a store page for rating and for more games.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mianmenu : MonoBehaviour
{
	public GameObject levelpannel;
	public GameObject mainmenupannel;


	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void Play ()
	{
		SceneManager.LoadScene ("SelectRobot");
	}

	public void RateUS(){
		Application.OpenURL( "https://play.google.com/store/apps/details?id=com.example.waterslide");
	}

	/// <summary>
	/// Opens the same page as RateUS.
	/// </summary>
	public void More(){
		Application.OpenURL( "https://play.google.com/store/apps/details?id=com.example.waterslide");
	}

}
