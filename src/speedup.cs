using UnityEngine;
using FluffyUnderware.Curvy;

public class speedup : MonoBehaviour
{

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
		if (other.tag == "speedup") {
			print ("hahaha");
			// Sets the walker speed to a fixed 6; it is not reset anywhere here.
			gameObject.GetComponent<SplineWalker> ().Speed = 6f;
		}
	}
}
