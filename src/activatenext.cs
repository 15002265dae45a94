using UnityEngine;

public class activatenext : MonoBehaviour
{
	public GameObject[] letters;
	// Use this for initialization
	void Start ()
	{
		// The index is the saved unlockletters2 value; a key never saved reads as 0.
		letters [PlayerPrefs.GetInt ("unlockletters2")].SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
