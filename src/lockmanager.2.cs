using UnityEngine;
using UnityEngine.UI;

public class lockmanager : MonoBehaviour
{       
	public Button[] buttons;
	public GameObject[] locks;

	// Use this for initialization
	void Start ()
	{
		// Starts at 1, so entry 0 keeps its scene state; for example, unlockstatus 3 unlocks
		// entries 1 to 3.
		for (int i = 1; i <= PlayerPrefs.GetInt("unlockstatus"); i++)
		
		{
			
			buttons [i].interactable = true;
			locks [i].SetActive (false);
		}

	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
