using UnityEngine;

public class completepanalads : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			
			
			
			
		}

		
		// Shows a video ad every time this object starts.
		AdvertisingSystem.ShowCpVideoAd ();
		
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
