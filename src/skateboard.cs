/*
 * Handles a skateboard pickup: touching a SkateBoard trigger hides the pickup and the cab player,
 * plays an effect, and shows the skateboard player 0.7 s later. FixedUpdate counts ten seconds of
 * riding, then plays the effect again and restores the cab player 0.7 s later.
 */
using UnityEngine;
using FluffyUnderware.Curvy;

public class skateboard : MonoBehaviour
{
	public static float time = 0;
	public GameObject SkateBoardPlayer;
	public GameObject CabPlayer;
	public GameObject magic;
	bool skateboardcarry;
	public AudioSource magicsound;
	public GameObject SkateBoardImage;

	// Use this for initialization
	void Start ()
	{
		time = 0;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void FixedUpdate ()
	{
		if (skateboardcarry) {
			// Time.deltaTime inside FixedUpdate gives the fixed step, so with 0.02 s steps time
			// reaches 10 after 500 calls.
			time = time + (1 * Time.deltaTime);
			if (time >= 10) {
				skateboardcarry = false;

				magic.SetActive (true);
				SkateBoardPlayer.SetActive (false);
				magicsound.Play ();
				time = 0;
				SkateBoardImage.SetActive (false);
				Invoke ("magicfalse", 0.7f);
			}
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "SkateBoard") {
			other.gameObject.SetActive (false);
			CabPlayer.SetActive (false);
			magic.SetActive (true);
			magicsound.Play ();
			if (SkateBoardImage.activeSelf) {
				SkateBoardImage.SetActive (false);
			}
			SkateBoardImage.SetActive (true);
			Invoke ("ActiveSkateboard", 0.7f);
			// Counts total pickups in PlayerPrefs, starting from 0 when the key is missing.
			PlayerPrefs.SetInt ("SkateBoard", PlayerPrefs.GetInt ("SkateBoard") + 1);
		}
	}

	void ActiveSkateboard ()
	{
		magic.SetActive (false);
		skateboardcarry = true;
		SkateBoardPlayer.SetActive (true);
	}

	void magicfalse ()
	{
		magic.SetActive (false);
		CabPlayer.SetActive (true);
	}
}
