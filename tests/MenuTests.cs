/*
 * Drives the menu scenes end to end with Host launches, clicks and waits, then checks which named
 * objects are active, which prefs are stored and which scene is loaded. Each test inherits Play,
 * whose constructor resets Engine and clears LanguageManager.isLoad, so every test starts from an
 * empty store. Tests seed the prefs they need with PlayerPrefs.SetInt before Host.Launch, or
 * before the click that reads them. Object names follow owner.field or owner.field[index], and
 * Shown finds them through Play.Find, which uses Single and so throws unless exactly one object
 * has that name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Launch_ShowsLoadingThenMenu_AndPrivacyUntilStored ()
	{
		Host.Launch ();
		Assert.True (Shown ("mainmenumanager.Loading"));
		// The two waits bracket the switch: at 2.9 s the main menu is still hidden, and after
		// another 0.1 s, 3 s in all, it replaces the loading screen.
		Host.Wait (2.9f);
		Assert.False (Shown ("mainmenumanager.MainMenu"));
		Host.Wait (0.1f);
		Assert.True (Shown ("mainmenumanager.MainMenu"));
		Assert.False (Shown ("mainmenumanager.Loading"));
		Assert.True (Shown ("mainmenumanager.privacy"));
		// Accepting the policy stores PrivacyPolicy as 1 and swaps the privacy panel for menuBtns.
		// The relaunch then checks that the stored flag alone keeps the panel hidden.
		Host.Click ("mainmenumanager", "waitforPolicy");
		Assert.Equal (1, Pref ("PrivacyPolicy"));
		Assert.True (Shown ("mainmenumanager.menuBtns"));
		Assert.False (Shown ("mainmenumanager.privacy"));
		Relaunch ();
		Assert.False (Shown ("mainmenumanager.privacy"));
	}

	[Fact]
	public void Picking_KeepsBoughtPicksAndFallsBackForUnbought ()
	{
		Host.Launch ();
		Host.Wait (3);
		// Printed redirects Console output only for the duration of the Play click and restores it
		// in a finally block. The test passes as long as that output contains the prefix "ad:".
		Assert.Contains ("ad:", Printed (() => Host.Click ("mainmenumanager", "Play")));
		Assert.True (Shown ("mainmenumanager.CharachterSelection"));
		Assert.False (Shown ("mainmenumanager.MainMenu"));
		// The CabsSelection tab shows Selections[1] and hides SelectionImages[0].
		Host.Click ("mainmenumanager", "CabsSelection");
		Assert.True (Shown ("mainmenumanager.Selections[1]"));
		Assert.False (Shown ("mainmenumanager.SelectionImages[0]"));
		// Only Jasper and Google2 are marked bought, and the flags are set after launch, so the
		// clicks must read them when they happen. Cab3 stays unbought.
		PlayerPrefs.SetInt ("BuyJasper", 1);
		PlayerPrefs.SetInt ("BuyGoogle2", 1);
		Host.Click ("mainmenumanager", "Jasper");
		Host.Click ("mainmenumanager", "Cab3");
		Host.Click ("mainmenumanager", "Goggle2");
		// Picking the unbought Cab3 still hides Cabs[0], yet after confirming, cabnum is 0 while
		// the bought picks keep charachternum 2 and gogglenum 1.
		Assert.False (Shown ("mainmenumanager.Cabs[0]"));
		Host.Click ("mainmenumanager", "SelectCharachter");
		Assert.Equal (2, mainmenumanager.charachternum);
		Assert.Equal (0, mainmenumanager.cabnum);
		Assert.Equal (1, mainmenumanager.gogglenum);
		Assert.True (Shown ("mainmenumanager.LevelSelection"));
		// Each back button returns one step: level selection to character selection, then
		// character selection to the main menu.
		Host.Click ("mainmenumanager", "backfromlevelselection");
		Assert.True (Shown ("mainmenumanager.CharachterSelection"));
		Host.Click ("mainmenumanager", "backfromcharachterselection");
		Assert.True (Shown ("mainmenumanager.MainMenu"));
		Assert.False (Shown ("mainmenumanager.CharachterSelection"));
	}

	[Fact]
	public void Shop_BuyingTakesThePriceAndTurnsBuyIntoSelect ()
	{
		// These balances equal the summed prices checked in RuleTests, 5 + 15 + 20 = 40 bottles
		// and 5000 coins for Jasper, so buying all four items leaves both at exactly 0.
		PlayerPrefs.SetInt ("bottle", 40);
		PlayerPrefs.SetInt ("coins", 5000);
		Host.Launch ();
		Assert.True (Shown ("buycab2.Buy"));
		Host.Click ("buycab2", "BuyCab2");
		// The buycab3 shop exposes its purchase under the same handler name, BuyCab2.
		Host.Click ("buycab3", "BuyCab2");
		Host.Click ("buygoogle2", "BuyGoogle2");
		Host.Click ("buyjasper", "BuyJasperCharachter");
		Assert.Equal (0, Pref ("bottle"));
		Assert.Equal (0, Pref ("coins"));
		// Once bought, each shop shows Select and hides both Buy and BuyText.
		foreach (string shop in new[] { "buycab2", "buycab3", "buygoogle2", "buyjasper" }) {
			Assert.True (Shown (shop + ".Select"));
			Assert.False (Shown (shop + ".Buy"));
			Assert.False (Shown (shop + ".BuyText"));
		}
	}

	[Fact]
	public void Levels_UnlockUpToStatus_SkipOnlyTheNext_SelectLoadsTheLevel ()
	{
		// With unlockstatus 2, buttons up to index 2 are interactable and locks[2] is hidden,
		// while index 3 stays locked.
		PlayerPrefs.SetInt ("unlockstatus", 2);
		Host.Launch ();
		Assert.True (Get<Lockmanager> ().buttons [2].interactable);
		Assert.False (Get<Lockmanager> ().buttons [3].interactable);
		Assert.False (Shown ("Lockmanager.locks[2]"));
		// Skipping level 4 is ignored because it is not the next level after 2. Skipping 3 raises
		// the status by exactly one and opens button 3.
		Host.Click ("Lockmanager", "skip", 4);
		Assert.Equal (2, Pref ("unlockstatus"));
		Host.Click ("Lockmanager", "skip", 3);
		Assert.Equal (3, Pref ("unlockstatus"));
		Assert.True (Get<Lockmanager> ().buttons [3].interactable);
		Assert.False (Shown ("Lockmanager.locks[3]"));
		Assert.True (Shown ("Lockmanager.skips[4]"));

		// Without a video, mskip shows novideo for two seconds and leaves the status at 3. With a
		// video it advances the status to 4. videoReady is set back to false straight after the
		// click because Play's constructor does not reset it.
		AdvertisingSystem.videoReady = false;
		Host.Click ("Lockmanager", "mskip");
		Assert.True (Shown ("Lockmanager.novideo"));
		Assert.Equal (3, Pref ("unlockstatus"));
		Host.Wait (2);
		Assert.False (Shown ("Lockmanager.novideo"));
		AdvertisingSystem.videoReady = true;
		Host.Click ("Lockmanager", "mskip");
		AdvertisingSystem.videoReady = false;
		Assert.Equal (4, Pref ("unlockstatus"));
		Assert.False (Shown ("Lockmanager.novideo"));

		// The LevelSelection scene has its own lockmanager, which reads the same stored status 4:
		// lock 4 is open and lock 5 is closed.
		SceneManager.LoadScene ("LevelSelection");
		Engine.Frame ();
		Assert.True (Get<lockmanager> ().buttons [4].interactable);
		Assert.False (Shown ("lockmanager.locks[4]"));
		Assert.True (Shown ("lockmanager.locks[5]"));

		Relaunch ();
		// Level 4 loads the scene named Scene, stores levelnum 4 and activates Levels[3], so the
		// one-based level number maps onto a zero-based array.
		Host.Click ("mainmenumanager", "SelectLevel", 4);
		Assert.Equal ("Scene", Scene ());
		Assert.Equal (4, mainmenumanager.levelnum);
		Assert.True (Shown ("LevelManager.Levels[3]"));
	}

	[Fact]
	public void Missions_PayTheStageAndShowItsSet_ThenTheBanners ()
	{
		// At stage 0, coins 250, bottle 2 and one Magnet pass the first mission on launch. The
		// 500-coin reward brings coins to 750, and MissionSets[1] replaces [0].
		PlayerPrefs.SetInt ("coins", 250);
		PlayerPrefs.SetInt ("bottle", 2);
		PlayerPrefs.SetInt ("Magnet", 1);
		Host.Launch ();
		Assert.Equal (1, Pref ("missioncompleted"));
		Assert.Equal (750, Pref ("coins"));
		Assert.True (Shown ("ManageMissionSets.MissionSets[1]"));
		Assert.False (Shown ("ManageMissionSets.MissionSets[0]"));
		Assert.True (Shown ("showmissionbanner.Mission"));
		// Each banner stays up for two seconds: the mission banner first, then the reward banner,
		// and then neither.
		Host.Wait (2);
		Assert.True (Shown ("showmissionbanner.rewardbanner"));
		Assert.False (Shown ("showmissionbanner.Mission"));
		Host.Wait (2);
		Assert.False (Shown ("showmissionbanner.rewardbanner"));
	}

	[Fact]
	public void DailyPanel_HidesAndTicksTheDaysDone ()
	{
		// The done days map from one-based flags to zero-based ticks, so daily1 and daily8 tick
		// TickImage[0] and [7]. With day 1 done, complete1 shows daily[1] in place of daily[0].
		PlayerPrefs.SetInt ("daily1", 1);
		PlayerPrefs.SetInt ("daily8", 1);
		Host.Launch ();
		Host.Click ("mainmenumanager", "DailyChallange");
		Assert.False (Shown ("mainmenumanager.MainMenu"));
		Assert.False (Shown ("complete1.daily[0]"));
		Assert.True (Shown ("complete1.daily[1]"));
		Assert.True (Shown ("challange1complete.TickImage[0]"));
		Assert.True (Shown ("challange1complete.TickImage[7]"));
		Assert.False (Shown ("challange1complete.TickImage[1]"));
	}

	[Fact]
	public void Language_StoredEnglishReachesEachLoadedScene_AndTheManagerStaysSingle ()
	{
		// With Language 1, the title text and logo sprite take the English values, checked here by
		// their names.
		PlayerPrefs.SetInt ("Language", 1);
		Host.Launch ();
		Assert.Equal ("LanguageTextComponent.EnglishText", Find ("title").GetComponent<Text> ().text);
		Assert.Equal ("LanguageImageComponent.EnglishSprite", Find ("logo").GetComponent<Image> ().sprite.name);
		Host.Click ("mainmenumanager", "SelectLevel", 1);
		Host.Click ("LevelManager", "Home");
		// Returning Home from a level applies the English text again, and only one LanguageManager
		// exists afterwards.
		Assert.Equal ("LanguageTextComponent.EnglishText", Find ("title").GetComponent<Text> ().text);
		Assert.Single (Resources.FindObjectsOfTypeAll<LanguageManager> ());
	}

	[Fact]
	public void SecondMenuScenes_CarouselSelectAndLevelSelection ()
	{
		Host.Launch ();
		// timeScale is zeroed before MainMenu loads so the test can check that the scene restores
		// it to 1.
		Time.timeScale = 0;
		SceneManager.LoadScene ("MainMenu");
		Engine.Frame ();
		Assert.Equal (1f, Time.timeScale);
		Host.Click ("mianmenu", "Play");
		Assert.Equal ("SelectRobot", Scene ());
		// From the starting character, prev shows jasper, still locked, with unlocktext shown and
		// select hidden.
		Host.Click ("selectcharachter", "prev");
		Assert.True (Shown ("selectcharachter.jasper"));
		Assert.True (Shown ("selectcharachter.unlocktext"));
		Assert.False (Shown ("selectcharachter.select"));
		// With 1000 coins, two next clicks reach a character whose select is shown. Choosing it
		// stores player 2 and opens LevelSelection.
		PlayerPrefs.SetInt ("coins", 1000);
		Host.Click ("selectcharachter", "next");
		Assert.True (Shown ("selectcharachter.girl"));
		Host.Click ("selectcharachter", "next");
		Assert.True (Shown ("selectcharachter.select"));
		Assert.False (Shown ("selectcharachter.unlocktext"));
		Host.Click ("selectcharachter", "Select");
		Assert.Equal (2, Pref ("player"));
		Assert.Equal ("LevelSelection", Scene ());
		// The loading image shows at once, but the scene only changes once the full 4 s have
		// passed, and level 2 then activates Levels[1].
		Host.Click ("LevelSelectionManager", "SelectLevel", 2);
		Assert.True (Shown ("LevelSelectionManager.loadingImage"));
		Host.Wait (3.9f);
		Assert.Equal ("LevelSelection", Scene ());
		Host.Wait (0.1f);
		Assert.Equal ("Scene", Scene ());
		Assert.True (Shown ("LevelManager.Levels[1]"));

		SceneManager.LoadScene ("LevelSelection");
		// Back walks the chain in reverse: LevelSelection to SelectRobot to MainMenu.
		Host.Click ("LevelSelectionManager", "Back");
		Assert.Equal ("SelectRobot", Scene ());
		Host.Click ("selectcharachter", "Back");
		Assert.Equal ("MainMenu", Scene ());
	}
}
