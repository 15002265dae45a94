/*
 * Runs the main menu panels. A three-second loading screen leads to the main menu, and Play,
 * SelectCharachter and SelectLevel then step through character setup, level choice and the game
 * load, each hiding the previous panel and showing the next. Character, cab and goggle choices
 * come from which preview object is active. They are kept in static fields with the level number,
 * so they outlast the scene load. Purchase flags in PlayerPrefs decide whether a non-default
 * choice is kept, and ads are shown through AdvertisingSystem at several steps.
 */
using UnityEngine;

public class mainmenumanager : MonoBehaviour
{
	/// <summary>
	/// Static so the chosen indices survive the scene change made in SelectLevel; 0 is the default
	/// choice.
	/// </summary>
	public static int charachternum;
	public static int cabnum;
	public static int gogglenum;

	public GameObject MainMenu;
	public GameObject LevelSelection;
	public GameObject Loading;
	public GameObject CharachterSelection;
	public GameObject CharachterSelectionScene;
	public GameObject MissionPannal;
	public GameObject dailychallange;

	/// <summary>
	/// Players, Cabs, SelectionImages and Selections are indexed up to 2 and Gogglles up to 1, so
	/// they need at least three and two entries.
	/// </summary>
	public GameObject[] Players;
	public GameObject[] Cabs;
	public GameObject[] Gogglles;
	public GameObject[] SelectionImages;
	public GameObject[] Selections;

	public GameObject menuBtns;
	public GameObject privacy;


	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

		Loading.SetActive (true);
		// GoToMain runs after three seconds to hide the loading screen and show the main menu.
		Invoke ("GoToMain", 3f);

		// Once accepted, the privacy panel stays hidden on later launches.
		if (PlayerPrefs.GetInt ("PrivacyPolicy") == 1) {
			privacy.SetActive (false);
		}


	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void PolicyLink(){
		Application.OpenURL ("https://privacy.gamestudio.example/");
	}

	/// <summary>
	/// Records acceptance once; a second call finds the flag already 1 and changes nothing.
	/// </summary>
	public void waitforPolicy(){
		if (PlayerPrefs.GetInt ("PrivacyPolicy") == 0) {
			PlayerPrefs.SetInt ("PrivacyPolicy", 1);
			menuBtns.SetActive(true);
			privacy.SetActive (false);
		}
	}

	void GoToMain ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}
		Loading.SetActive (false);
		MainMenu.SetActive (true);
	}

	public void Play ()
	{
		MainMenu.SetActive (false);

		CharachterSelection.SetActive (true);
		CharachterSelectionScene.SetActive (true);

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

		AdvertisingSystem.ShowCpAd();
	}

	/// <summary>
	/// Level chosen in SelectLevel, kept static like the other choices; starts at 0.
	/// </summary>
	public static int levelnum = 0;

	public void OpenUrl (string s)
	{
		Application.OpenURL (s);
	}

	/// <summary>
	/// Each slot falls back to index 0 unless its preview is active and, for a non-default item,
	/// its purchase flag is 1; for example, Players[2] active without BuyJasper set gives
	/// charachternum 0.
	/// </summary>
	public void SelectCharachter ()
	{
		if (Players [0].activeSelf) {
			charachternum = 0;
		} else if (Players [1].activeSelf && PlayerPrefs.GetInt ("BuyStefani") == 1) {
			charachternum = 1;
		} else if (Players [2].activeSelf && PlayerPrefs.GetInt ("BuyJasper") == 1) {
			charachternum = 2;
		} else {
			charachternum = 0;
		}

		if (Cabs [0].activeSelf) {
			cabnum = 0;
		} else if (Cabs [1].activeSelf && PlayerPrefs.GetInt ("BuyCab2") == 1) {
			cabnum = 1;
		} else if (Cabs [2].activeSelf && PlayerPrefs.GetInt ("BuyCab3") == 1) {
			cabnum = 2;
		} else {
			cabnum = 0;
		}

		if (Gogglles [0].activeSelf) {
			gogglenum = 0;
		} else if (Gogglles [1].activeSelf && PlayerPrefs.GetInt ("BuyGoogle2") == 1) {
			gogglenum = 1;
		} else {
			gogglenum = 0;
		}

		CharachterSelection.SetActive (false);
		CharachterSelectionScene.SetActive (false);
		LevelSelection.SetActive (true);

		AdvertisingSystem.ShowCpAd();
	}

	public void SelectLevel (int i)
	{

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}
		// levelnum is set before the load, so the static value is already in place when scene
		// index 1 starts.
		levelnum = i;
		Loading.SetActive (true);
		Application.LoadLevel (1);

		AdvertisingSystem.ShowTableAd ();
	}








	public void Missions ()
	{
		MissionPannal.SetActive (true);
		MainMenu.SetActive (false);

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

	}

	public void BackFromMissions ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

		MissionPannal.SetActive (false);
		MainMenu.SetActive (true);
	}








	/// <summary>
	/// Pearl, Jasper and Stefani each leave one preview active, at indices 0, 2 and 1;
	/// SelectCharachter reads which one that is.
	/// </summary>
	public void Pearl ()
	{
		Players [0].SetActive (true);
		Players [1].SetActive (false);
		Players [2].SetActive (false);
	}

	public void Jasper ()
	{
		Players [0].SetActive (false);
		Players [1].SetActive (false);
		Players [2].SetActive (true);
	}

	public void Stefani ()
	{
		Players [0].SetActive (false);
		Players [2].SetActive (false);
		Players [1].SetActive (true);
	}

	/// <summary>
	/// Cab and goggle buttons work the same way, leaving exactly one preview active in their
	/// arrays.
	/// </summary>
	public void Cab1 ()
	{
		Cabs [0].SetActive (true);
		Cabs [1].SetActive (false);
		Cabs [2].SetActive (false);
	}

	public void Cab2 ()
	{
		Cabs [0].SetActive (false);
		Cabs [1].SetActive (true);
		Cabs [2].SetActive (false);
	}

	public void Cab3 ()
	{
		Cabs [0].SetActive (false);
		Cabs [1].SetActive (false);
		Cabs [2].SetActive (true);
	}

	public void Goggle1 ()
	{
		Gogglles [0].SetActive (true);
		Gogglles [1].SetActive (false);
	}

	public void Goggle2 ()
	{
		Gogglles [0].SetActive (false);
		Gogglles [1].SetActive (true);
	}

	/// <summary>
	/// SelectionImages and Selections share indices: 0 for this tab, 1 for CabsSelection, 2 for
	/// GoggleSelection.
	/// </summary>
	public void Charachterselection ()
	{
		SelectionImages [0].SetActive (true);
		SelectionImages [1].SetActive (false);
		SelectionImages [2].SetActive (false);

		Selections [0].SetActive (true);
		Selections [1].SetActive (false);
		Selections [2].SetActive (false);

		AdvertisingSystem.ShowTableAd ();
	}

	public void CabsSelection ()
	{
		SelectionImages [0].SetActive (false);
		SelectionImages [1].SetActive (true);
		SelectionImages [2].SetActive (false);

		Selections [0].SetActive (false);
		Selections [1].SetActive (true);
		Selections [2].SetActive (false);

		AdvertisingSystem.ShowTableAd ();
	}

	public void GoggleSelection ()
	{
		SelectionImages [0].SetActive (false);
		SelectionImages [1].SetActive (false);
		SelectionImages [2].SetActive (true);

		Selections [0].SetActive (false);
		Selections [1].SetActive (false);
		Selections [2].SetActive (true);

		AdvertisingSystem.ShowTableAd ();
	}










	public void DailyChallange ()
	{
		dailychallange.SetActive (true);
		MainMenu.SetActive (false);

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}
	}

	public void backfromdailychallange ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

		dailychallange.SetActive (false);
		MainMenu.SetActive (true);
	}

	/// <summary>
	/// Going back from level selection returns to character selection, not to the main menu.
	/// </summary>
	public void backfromlevelselection ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

		LevelSelection.SetActive (false);
		CharachterSelection.SetActive (true);
		CharachterSelectionScene.SetActive (true);
	}

	public void backfromcharachterselection ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}

		MainMenu.SetActive (true);
		CharachterSelection.SetActive (false);
		CharachterSelectionScene.SetActive (false);
	}

}
