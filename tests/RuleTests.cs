/*
 * Table-driven checks of the game rules: each shop price at and one below its threshold, the
 * mission chain, the heart pickup, the daily reward schedule, the per-day character unlock key and
 * the day counter. Each case seeds PlayerPrefs and launches, and the in-level rules also enter
 * level 1 through StartLevel before triggering an object with Host.Hit. Today counts whole days
 * since DateTime.MinValue, the same unit the tests write into firstday.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	static int Today ()
	{
		// Dividing midnight's ticks by ticks per day gives an integer day count, so Today () - n
		// backdates firstday by exactly n days.
		return (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay);
	}

	[Theory]
	[InlineData ("buycab2", "BuyCab2", "bottle", 5, "BuyCab2", "NotEnoughEnergy")]
	[InlineData ("buycab3", "BuyCab2", "bottle", 15, "BuyCab3", "NotEnoughEnergy")]
	[InlineData ("buygoogle2", "BuyGoogle2", "bottle", 20, "BuyGoogle2", "NotEnoughEnergy")]
	[InlineData ("buyjasper", "BuyJasperCharachter", "coins", 5000, "BuyJasper", "NotEnoughCoins")]
	public void EachPrice_AtAndBelowItsThreshold (string shop, string buy, string currency, int price, string flag, string notEnough)
	{
		// One below the price, the not-enough panel shows and neither the balance nor the bought
		// flag changes. At exactly the price, the whole balance is spent and the flag becomes 1.
		// For buycab3, 14 bottles are refused and 15 are accepted.
		PlayerPrefs.SetInt (currency, price - 1);
		Host.Launch ();
		Host.Click (shop, buy);
		Assert.True (Shown (shop + "." + notEnough));
		Assert.Equal (price - 1, Pref (currency));
		Assert.Equal (0, Pref (flag));
		PlayerPrefs.SetInt (currency, price);
		Host.Click (shop, buy);
		Assert.Equal (0, Pref (currency));
		Assert.Equal (1, Pref (flag));
	}

	/// <summary>
	/// Every bought flag is set, so only the stage reached, the counts and the order decide.
	/// </summary>
	[Theory]
	[InlineData (0, 250, 2, 1, 0, 1, 750)]
	[InlineData (1, 750, 0, 4, 2, 2, 750)]
	[InlineData (2, 1000, 4, 0, 12, 3, 1000)]
	[InlineData (3, 2500, 6, 0, 0, 4, 3500)]
	[InlineData (4, 5000, 10, 0, 0, 5, 5000)]
	[InlineData (5, 10000, 0, 0, 0, 6, 15000)]
	[InlineData (6, 50000, 0, 0, 0, 7, 60000)]
	[InlineData (7, 1000000, 0, 0, 0, 8, 1020000)]
	[InlineData (8, 5000000, 50, 0, 0, 9, 5025000)]
	[InlineData (0, 249, 2, 1, 0, 0, 249)]
	[InlineData (0, 250, 1, 1, 0, 0, 250)]
	[InlineData (1, 750, 0, 3, 2, 1, 750)]
	[InlineData (2, 1000, 4, 0, 11, 2, 1000)]
	[InlineData (4, 5000, 9, 0, 0, 4, 5000)]
	[InlineData (8, 4999999, 50, 0, 0, 8, 4999999)]
	[InlineData (0, 1000, 4, 0, 12, 0, 1000)]
	[InlineData (0, 5000000, 50, 4, 12, 9, 5061500)]
	public void MissionChain_OrderAndThresholds (int stage, int coins, int bottle, int magnets, int boards, int reached, int coinsAfter)
	{
		foreach (string bought in new[] { "BuyStefani", "BuyJasper", "BuyCab2", "BuyCab3", "BuyGoogle2" }) {
			PlayerPrefs.SetInt (bought, 1);
		}
		// One launch can pass several stages in order. From stage 0 with everything plentiful it
		// reaches 9 and adds 500 + 1000 + 5000 + 10000 + 20000 + 25000 = 61500 coins. With no
		// magnet it stays at 0 even though later stages' needs are met.
		PlayerPrefs.SetInt ("missioncompleted", stage);
		PlayerPrefs.SetInt ("coins", coins);
		PlayerPrefs.SetInt ("bottle", bottle);
		PlayerPrefs.SetInt ("Magnet", magnets);
		PlayerPrefs.SetInt ("SkateBoard", boards);
		Host.Launch ();
		Assert.Equal (reached, Pref ("missioncompleted"));
		Assert.Equal (coinsAfter, Pref ("coins"));
		Assert.True (Shown ("ManageMissionSets.MissionSets[" + reached + "]"));
		// The mission banner shows only when this launch advanced at least one stage.
		Assert.Equal (reached > stage, Shown ("showmissionbanner.Mission"));
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	public void Heart_RestoresTheHeartOfEachHurt (int hurt)
	{
		Host.Launch ();
		StartLevel (1);
		var hearts = Get<heart> ().hearts;
		// All hearts are hidden first so only the restored one is active. With hurt 3, hearts[2]
		// shows and hurt drops to 2. With hurt 0, none shows and hurt stays 0.
		foreach (var h in hearts) {
			h.SetActive (false);
		}
		Barrier.hurt = hurt;
		Host.Hit ("heart1");
		for (int i = 0; i < hearts.Length; i++) {
			Assert.Equal (i == hurt - 1, hearts [i].activeSelf);
		}
		Assert.Equal (Math.Max (hurt - 1, 0), Barrier.hurt);
	}

	[Theory]
	[InlineData (0, 300)]
	[InlineData (1, 500)]
	[InlineData (2, 1000)]
	[InlineData (3, 1500)]
	[InlineData (4, 2000)]
	[InlineData (5, 2500)]
	[InlineData (6, 3000)]
	[InlineData (7, 4000)]
	[InlineData (8, 0)]
	public void DailyReward_ByTheClocksDay_NoneAfterDaySeven (int day, int reward)
	{
		// Backdating firstday sets the day the clock reports. Day 0 pays 300 and sets daily1, day
		// 7 pays 4000 and sets daily8, and day 8 pays nothing and sets no flag.
		PlayerPrefs.SetInt ("firstday", Today () - day);
		Host.Launch ();
		StartLevel (1);
		Host.Hit ("dailychallangecomplete");
		Assert.Equal (reward, Pref ("coins"));
		for (int d = 1; d <= 8; d++) {
			Assert.Equal (d == day + 1 ? 1 : 0, Pref ("daily" + d));
		}
	}

	[Theory]
	[InlineData (0, "charunlock")]
	[InlineData (1, "charunlock1")]
	[InlineData (2, "charunlock2")]
	[InlineData (3, "charunlock3")]
	[InlineData (4, "charunlock4")]
	[InlineData (5, "charunlock5")]
	[InlineData (6, "charunlock6")]
	[InlineData (7, "charunlock7")]
	[InlineData (8, null)]
	public void ActiveNextChar_StoresUnderTheFirstDailyFlagNotDone (int done, string key)
	{
		// Marking daily1 through dailyN done moves the key to the next slot: charunlock when none
		// are done, charunlock1 after one, up to charunlock7. With all eight done, no charunlock
		// key is written.
		for (int d = 1; d <= done; d++) {
			PlayerPrefs.SetInt ("daily" + d, 1);
		}
		Host.Launch ();
		StartLevel (1);
		Host.Hit ("activenextchar");
		var stored = PlayerPrefs.All.Keys.Where (k => k.StartsWith ("charunlock"));
		Assert.Equal (key == null ? new string[0] : new[] { key }, stored);
	}

	[Fact]
	public void Clock_CountsFromTheFirstDayStored ()
	{
		// On an empty store, GetDaysPassed returns 0 and stores today as firstday. Backdating it
		// by three days then yields 3.
		Assert.Equal (0, Clock.GetDaysPassed ());
		Assert.Equal (Today (), Pref ("firstday"));
		PlayerPrefs.SetInt ("firstday", Today () - 3);
		Assert.Equal (3, Clock.GetDaysPassed ());
	}
}
