using UnityEngine;

public class mainmenuloadads : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// ADSUNLOCK reads as 0 when it has never been saved.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			
			
			
		}

	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
