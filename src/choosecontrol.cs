using UnityEngine;

public class choosecontrol : MonoBehaviour
{
	public static bool touch;
	public static bool tilt;
	public GameObject choosecontrolpannal;
	// Use this for initialization
	void Start ()
	{
		// Nearly freezes the game until a control is picked; Tilt and Touch set the time scale
		// back to 1.
		Time.timeScale=0.001f;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	public void Tilt()
	{
		tilt = true;
		touch = false;
		Time.timeScale=1;
		choosecontrolpannal.SetActive(false);
	}


	public void Touch()
	{
		touch = true;
		tilt = false;
		Time.timeScale=1;
		choosecontrolpannal.SetActive(false);
	}
}
