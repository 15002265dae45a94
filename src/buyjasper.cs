/*
 * Character shop slot: each frame shows Select if BuyJasper is 1, otherwise the buy text and
 * button, and keeps the other character's buy controls hidden; BuyJasperCharachter sets the flag
 * for 5000 saved coins.
 */
using UnityEngine;

public class buyjasper : MonoBehaviour
{
	public GameObject Select;
	public GameObject BuyText;
	public GameObject Buy;
	public GameObject buystefanitext;
	public GameObject buystefanibutton;
	public GameObject NotEnoughCoins;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("BuyJasper") == 1) {
			Select.SetActive (true);
			BuyText.SetActive (false);
			Buy.SetActive (false);
			
			
		} else {
			Select.SetActive (false);
			BuyText.SetActive (true);
			Buy.SetActive (true);
			
		}
		buystefanitext.SetActive (false);
		buystefanibutton.SetActive (false);

	}
	
	public void BuyJasperCharachter()
	{
		// For example, 5200 coins leaves 200; 4999 shows NotEnoughCoins and spends nothing.
		if (PlayerPrefs.GetInt("coins")>=5000) {
			PlayerPrefs.SetInt ("BuyJasper", 1);
			PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins")-5000);
		} 
		else {
			NotEnoughCoins.SetActive(true);
		}
		
	}
}
