using UnityEngine;

public class keyrandom : MonoBehaviour
{
	public GameObject Key;
	// Use this for initialization
	void Start ()
	{
		// Range(0, 5) yields 0 to 4, so Key shows one time in five.
		int a= Random.Range(0, 5);
		print (a);
		if(a==2){
			Key.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
