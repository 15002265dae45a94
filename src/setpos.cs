using UnityEngine;

public class setpos : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Applies torque every frame, so spin keeps accelerating up to the Rigidbody's angular
		// limits.
		gameObject.GetComponent<Rigidbody> ().AddTorque (transform.forward * 5f);
	}
}
