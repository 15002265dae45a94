/*
 * Shop slot keyed by BuyGoogle2: each frame shows Select once the flag is 1, and otherwise the buy
 * text and button; BuyGoogle2 costs 20 saved bottles.
 */
using UnityEngine;

public class buygoogle2 : MonoBehaviour
{
	public GameObject Select;
	public GameObject BuyText;
	public GameObject Buy;
	public GameObject NotEnoughEnergy;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("BuyGoogle2") == 1) {
			Select.SetActive (true);
			BuyText.SetActive (false);
			Buy.SetActive (false);
			
			
		} else {
			Select.SetActive (false);
			BuyText.SetActive (true);
			Buy.SetActive (true);
			
		}

	}
	
	public void BuyGoogle2()
	{
		// Below 20 bottles, nothing is spent and NotEnoughEnergy is shown instead.
		if (PlayerPrefs.GetInt("bottle")>=20) {
			PlayerPrefs.SetInt ("BuyGoogle2", 1);
			PlayerPrefs.SetInt("bottle",PlayerPrefs.GetInt("bottle")-20);
		} 
		else {
			NotEnoughEnergy.SetActive(true);
		}
		
		
	}
}
