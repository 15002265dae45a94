using UnityEngine;

public class cabmanager : MonoBehaviour
{
	public GameObject[] Cabs;

	// Use this for initialization
	void Start ()
	{
		// Shows the cab picked in mainmenumanager.cabnum; values outside 0 to 2 show none.
		if (mainmenumanager.cabnum == 0) {
			Cabs [0].SetActive (true);
		} else if (mainmenumanager.cabnum == 1) {
			Cabs [1].SetActive (true);
		} else if (mainmenumanager.cabnum == 2) {
			Cabs [2].SetActive (true);
		} else {
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
