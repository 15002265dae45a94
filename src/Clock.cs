using System;
using UnityEngine;

/// <summary>
/// Whole calendar days since the first call. That first day is kept in PlayerPrefs as a day
/// number, so the daily rewards follow the calendar across launches.
/// </summary>
public class Clock
{
	public static int GetDaysPassed ()
	{
		int today = (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay);
		if (!PlayerPrefs.HasKey ("firstday")) {
			PlayerPrefs.SetInt ("firstday", today);
		}
		return today - PlayerPrefs.GetInt ("firstday");
	}
}
