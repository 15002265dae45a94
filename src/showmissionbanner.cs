/*
 * Polls static completion flags every frame. When a flag is 1, it shows the matching banner and
 * clears the flag so it fires once. After two seconds both banners give way to a reward banner,
 * which hides two seconds later.
 */
using UnityEngine;

public class showmissionbanner : MonoBehaviour
{

	public GameObject DailyBanner;
	public GameObject Mission;
	public GameObject rewardbanner;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (dailychallangecomplete.daily == 1) {
			DailyBanner.SetActive (true);
			dailychallangecomplete.daily = 0;
			Invoke ("ShowReward", 2f);
		}

		if (ManageMissionSets.mission == 1) {
			Mission.SetActive (true);
			ManageMissionSets.mission = 0;
			Invoke ("ShowReward", 2f);
		}
	}

	void ShowReward ()
	{
		rewardbanner.SetActive (true);
		Mission.SetActive (false);
		DailyBanner.SetActive (false);
		Invoke ("falsereward", 2f);
	}

	void falsereward ()
	{
		rewardbanner.SetActive (false);
	}
}
