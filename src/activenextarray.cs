using UnityEngine;

public class activenextarray : MonoBehaviour
{
	public GameObject NextCoinarray;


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
			// Only a collider tagged Player turns on the next coin array, then this trigger off.
			NextCoinarray.SetActive (true);
			this.gameObject.SetActive (false);

		}

		
	}
}
