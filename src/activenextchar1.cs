using UnityEngine;

public class activenextchar1 : MonoBehaviour
{
	public GameObject NextChar;
	public GameObject thisChar;
	public int i;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			NextChar.SetActive (true);
			thisChar.SetActive (false);
			// Always writes charunlock1, whatever the daily flags hold;
			// activatestartingcgharachter1 reads it at Start.
			PlayerPrefs.SetInt ("charunlock1",i);
		

			
		}

		
	}
}
