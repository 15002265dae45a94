/*
 * Counts keys picked up: Start zeroes the run count, each key-tagged touch hides the key and adds
 * one to both the total and run counts, and Update shows the run count.
 */
using UnityEngine;
using UnityEngine.UI;

public class key : MonoBehaviour
{
	public Text keys;
	public AudioSource keysound;
	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetInt("currentkeys",0);
	}

	// Update is called once per frame
	void Update ()
	{
		keys.text=PlayerPrefs.GetInt("currentkeys").ToString();
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "key") {
			other.gameObject.SetActive(false);
			PlayerPrefs.SetInt("keys",PlayerPrefs.GetInt("keys")+1);
			PlayerPrefs.SetInt("currentkeys",PlayerPrefs.GetInt("currentkeys")+1);
			keysound.Play();
			other.gameObject.SetActive(false);
		}

	
	}
}
