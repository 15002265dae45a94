/*
 * Runs a two-character picker: next and prev swap which character object is shown, and Select
 * saves a player number and loads level selection. Showing jasper checks the saved coin total and
 * swaps the select control for an unlock notice when it is too low.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class selectcharachter : MonoBehaviour
{
	public GameObject jasper;
	public GameObject girl;
	public GameObject select;
	public GameObject unlocktext;

	// Use this for initialization
	void Start ()
	{
		// Restores normal time and full volume on entering this scene, whatever earlier scenes
		// set.
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// next and prev have the same body, since with two characters either direction lands on the
	/// other one.
	/// </summary>
	public void next ()
	{
		if (jasper.activeSelf) {
			unlocktext.SetActive (false);
			select.SetActive (true);
			jasper.SetActive (false);
			girl.SetActive (true);
		} else if (girl.activeSelf) {
			// Jasper gets a select control only when at least 1000 coins are saved; for example,
			// 999 shows the unlock text instead.
			if (PlayerPrefs.GetInt ("coins") >= 1000) {
				unlocktext.SetActive (false);
				select.SetActive (true);
			} else {
				unlocktext.SetActive (true);
				select.SetActive (false);
			}
			jasper.SetActive (true);
			girl.SetActive (false);
		} else {
			;
		}
	}

	public void prev ()
	{
		if (jasper.activeSelf) {
			unlocktext.SetActive (false);
			select.SetActive (true);
			jasper.SetActive (false);
			girl.SetActive (true);
		} else if (girl.activeSelf) {
			if (PlayerPrefs.GetInt ("coins") >= 1000) {
				unlocktext.SetActive (false);
				select.SetActive (true);
			} else {
				unlocktext.SetActive (true);
				select.SetActive (false);
			}
			jasper.SetActive (true);
			girl.SetActive (false);
		} else {
			;
		}
	}

	/// <summary>
	/// Jasper maps to player 2 and the girl to 1; if neither is active, nothing is saved but the
	/// scene still loads.
	/// </summary>
	public void Select ()
	{
		if (jasper.activeSelf) {
			PlayerPrefs.SetInt ("player", 2);
		} else if (girl.activeSelf) {
			PlayerPrefs.SetInt ("player", 1);
		}

		SceneManager.LoadScene ("LevelSelection");
	}

	public void Back ()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;

		SceneManager.LoadScene ("MainMenu");
	}
}
