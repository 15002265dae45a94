using UnityEngine;

public class charachtermanager : MonoBehaviour
{
	public GameObject[] Players;

	// Use this for initialization
	void Start ()
	{
		// Shows the character picked in mainmenumanager.charachternum.
		Players [mainmenumanager.charachternum].SetActive (true);
	}
}
