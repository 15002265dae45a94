using UnityEngine;

public class charachtertrigger : MonoBehaviour
{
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
			// Stores i+1, so activatenext shows letters[i+1] on its next Start.
			PlayerPrefs.SetInt ("unlockletters2",i+1);
			this.gameObject.SetActive(false);

		
		}
		
		
	}
}
