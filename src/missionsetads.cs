using UnityEngine;

public class missionsetads : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// The flag check has an empty body, so this script has no effect at runtime.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
