/*
 * Shop slot for the third cab: each frame it shows Select if BuyCab3 is 1, otherwise the buy text
 * and button, and it hides the second cab's buy controls.
 */
using UnityEngine;

public class buycab3 : MonoBehaviour
{
	public GameObject Select;
	public GameObject BuyText;
	public GameObject Buy;
	public GameObject buycab2text;
	public GameObject buycab2button;
	public GameObject NotEnoughEnergy;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("BuyCab3") == 1) {
			Select.SetActive (true);
			BuyText.SetActive (false);
			Buy.SetActive (false);
			
			
		} else {
			Select.SetActive (false);
			BuyText.SetActive (true);
			Buy.SetActive (true);
			
		}
		buycab2text.SetActive (false);
		buycab2button.SetActive (false);
	}
	
	public void BuyCab2()
	{
		// For example, 20 bottles sets BuyCab3 and leaves 5; with 14, it only shows
		// NotEnoughEnergy, which nothing here hides again.
		if (PlayerPrefs.GetInt("bottle")>=15) {
			PlayerPrefs.SetInt ("BuyCab3", 1);
			PlayerPrefs.SetInt("bottle",PlayerPrefs.GetInt("bottle")-15);
		}
		else {
			NotEnoughEnergy.SetActive(true);
		}
		
		
	}
}
