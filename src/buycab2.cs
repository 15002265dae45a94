/*
 * Shop slot for the second cab: Update shows Select once BuyCab2 is saved as 1, and otherwise
 * shows the buy text and button; BuyCab2 spends 5 saved bottles to set that flag.
 */
using UnityEngine;

public class buycab2 : MonoBehaviour
{
	public GameObject Select;
	public GameObject BuyText;
	public GameObject Buy;
	public GameObject buycab3text;
	public GameObject buycab3button;
	public GameObject NotEnoughEnergy;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("BuyCab2") == 1) {
			Select.SetActive (true);
			BuyText.SetActive (false);
			Buy.SetActive (false);
			
			
		} else {
			Select.SetActive (false);
			BuyText.SetActive (true);
			Buy.SetActive (true);
			
		}

		// Because this runs every frame, the third cab's buy controls stay hidden while this
		// object is active.
		buycab3text.SetActive (false);
		buycab3button.SetActive (false);
	}

	public void BuyCab2()
	{
		if (PlayerPrefs.GetInt("bottle")>=5) {
			PlayerPrefs.SetInt ("BuyCab2", 1);
			PlayerPrefs.SetInt("bottle",PlayerPrefs.GetInt("bottle")-5);
		} 
		else {
			NotEnoughEnergy.SetActive(true);
		}
		

	}
}
