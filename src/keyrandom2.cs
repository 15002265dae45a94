using UnityEngine;

public class keyrandom2 : MonoBehaviour
{
	public GameObject heart;
	// Use this for initialization
	void Start ()
	{
		// Range(0, 5) yields 0 to 4, so heart shows one time in five.
		int a= Random.Range(0, 5);
		if(a==2){
			this.heart.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
