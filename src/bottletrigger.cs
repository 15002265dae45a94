/*
 * Hides each bottle-tagged object it touches, adds one to the saved total and run bottle counts,
 * shows the run count, and plays a sound and an effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class bottletrigger : MonoBehaviour
{
	public GameObject bottlemagic;
	public AudioSource bottlesound;
	public Text bottles;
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
		if (other.tag == "bottle") {
			bottlemagic.SetActive(true);
			other.gameObject.SetActive(false);
			PlayerPrefs.SetInt("bottle",PlayerPrefs.GetInt("bottle")+1);
			PlayerPrefs.SetInt("currentbottle",PlayerPrefs.GetInt("currentbottle")+1);
			bottles.text = PlayerPrefs.GetInt("currentbottle").ToString();
			bottlesound.Play();
			// Invoke finds setmagicfalse by name, so renaming that method leaves the effect
			// showing.
			Invoke("setmagicfalse",1);

		}
	}
	void setmagicfalse()
	{
		bottlemagic.SetActive(false);

	}
}
