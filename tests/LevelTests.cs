/*
 * Plays the level as a player would, through Host's clicks, hits and waits. It checks shown
 * objects, PlayerPrefs, time scale, volume and walker speed by the names Scenes gives its objects
 * and placeholders. xUnit makes a new instance for each test, so each one starts from its own
 * Launch of scene 0, the menu. Waits count in frames of 0.02 seconds of scaled time, so timed
 * steps are checked either side of their due time.
 */
using FluffyUnderware.Curvy;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Play
{
	public LevelTests ()
	{
		Host.Launch ();
	}

	[Fact]
	public void LevelStart_ShowsLevelSkyboxAndPicks_FrozenUntilControl ()
	{
		// Set before the clicks, so the purchases already count as owned when they are selected.
		PlayerPrefs.SetInt ("BuyJasper", 1);
		PlayerPrefs.SetInt ("BuyCab3", 1);
		PlayerPrefs.SetInt ("BuyGoogle2", 1);
		PlayerPrefs.SetInt ("currentbottle", 9);
		Host.Click ("mainmenumanager", "Jasper");
		Host.Click ("mainmenumanager", "Cab3");
		Host.Click ("mainmenumanager", "Goggle2");
		Host.Click ("mainmenumanager", "SelectCharachter");
		// Level 3 is array index 2, both in Levels and in skyboxes.
		Host.Click ("mainmenumanager", "SelectLevel", 3);
		Assert.True (Shown ("LevelManager.Levels[2]"));
		Assert.False (Shown ("LevelManager.Levels[0]"));
		Assert.Equal ("LevelManager.skyboxes[2]", RenderSettings.skybox.name);
		Assert.Equal (0, Pref ("currentbottle"));
		Assert.True (Shown ("cabmanager.Cabs[2]"));
		Assert.True (Shown ("GoggleManager.Gogglles[1]"));
		Assert.True (Shown ("charachtermanager.Players[2]"));
		// The level starts nearly frozen until a control is chosen.
		Assert.Equal (0.001f, Time.timeScale);
		Host.Click ("choosecontrol", "Tilt");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (choosecontrol.tilt);
		Assert.False (Shown ("choosecontrol.choosecontrolpannal"));
	}

	[Fact]
	public void Pickups_KeyBottleHeartMagnetSkateboardSpeedup ()
	{
		StartLevel (1);
		// key2 lies outside the magnet's reach, but a hit reaches it directly, so the count is 2.
		Host.Hit ("key1");
		Host.Hit ("key2");
		Host.Hit ("bottle1");
		Assert.False (Shown ("key1"));
		Assert.Equal (2, Pref ("keys"));
		Assert.Equal ("2", Get<key> ().keys.text);
		Assert.Equal (1, Pref ("bottle"));
		Assert.Equal ("1", Get<bottletrigger> ().bottles.text);

		Host.Hit ("Barrier1");
		// The heart restores what the barrier took: hearts[0] is shown again and Barrier.hurt is
		// back to 0.
		Host.Hit ("heart1");
		Assert.True (Shown ("hearts[0]"));
		Assert.Equal (0, Barrier.hurt);

		var hand = Find ("hand");
		Host.Hit ("Magnet1");
		Host.Hit ("SkateBoard1");
		Assert.False (Shown ("skateboard.CabPlayer"));
		// After 35 frames coins1, 0.5 from the hand, has been pulled within 0.2, while coins2 at x
		// 5 stays put.
		Host.Wait (0.7f);
		Assert.True (Shown ("skateboard.SkateBoardPlayer"));
		Assert.True (hand.GetComponent<MeshRenderer> ().enabled);
		Assert.True (Vector3.Distance (Find ("coins1").transform.position, hand.transform.position) < 0.2f);
		Assert.Equal (5f, Find ("coins2").transform.position.x);
		// By 10.2 seconds the magnet has ended; the skateboard ends before 11.7.
		Host.Wait (9.5f);
		Assert.False (Shown ("Magnet.magneteffect"));
		Assert.False (hand.GetComponent<MeshRenderer> ().enabled);
		Assert.True (Shown ("skateboard.SkateBoardPlayer"));
		Host.Wait (1.5f);
		Assert.False (Shown ("skateboard.SkateBoardPlayer"));
		Assert.True (Shown ("skateboard.CabPlayer"));

		Host.Hit ("speedup1");
		Assert.Equal (6f, Find ("player").GetComponent<SplineWalker> ().Speed);
	}

	[Fact]
	public void Obstacles_HitStopsTheWalkerTwoSeconds_SecondHitFails ()
	{
		StartLevel (1);
		var walker = Find ("player").GetComponent<SplineWalker> ();
		Host.Hit ("Barrier1");
		Assert.False (Shown ("hearts[0]"));
		Assert.Equal (0f, walker.Speed);
		Assert.False (choosecontrol.touch);
		Assert.True (Find ("player").GetComponent<Animator> ().GetBool ("hurt"));
		// The stop lasts two seconds, after which speed 1 and touch control return.
		Host.Wait (2);
		Assert.Equal (1f, walker.Speed);
		Assert.True (choosecontrol.touch);
		Assert.False (Shown ("FailPanel"));
		Host.Hit ("Barrier2");
		Assert.False (Shown ("hearts[1]"));
		Assert.True (Shown ("FailPanel"));
		Assert.Equal (0f, Time.timeScale);
		// At time scale 0 the delayed calls are held, so three more seconds leave the walker
		// stopped.
		Host.Wait (3);
		Assert.Equal (0f, walker.Speed);
	}

	[Fact]
	public void Finish_StopsControlsStoresUnlockAndShowsThePanelFiveSecondsLater ()
	{
		StartLevel (2);
		Host.Hit ("End");
		Assert.False (choosecontrol.touch || choosecontrol.tilt);
		Assert.Equal (2, Pref ("unlockstatus"));
		// The panel comes between 4.9 and 5.0 seconds after the finish.
		Host.Wait (4.9f);
		Assert.False (Shown ("LevelCompletePanel"));
		Host.Wait (0.1f);
		Assert.True (Shown ("LevelCompletePanel"));

		// A higher stored unlock is not lowered when level 2 is finished again.
		PlayerPrefs.SetInt ("unlockstatus", 5);
		Relaunch ();
		StartLevel (2);
		Host.Hit ("End");
		Assert.Equal (5, Pref ("unlockstatus"));
	}

	[Fact]
	public void LevelButtons_NextHomeRestartPauseResumeSaveMe ()
	{
		StartLevel (14);
		// From level 14 Next goes to 15, index 14; a further Next from the last level returns to
		// the menu.
		Host.Click ("LevelManager", "Next");
		Assert.Equal (15, mainmenumanager.levelnum);
		Assert.True (Shown ("LevelManager.Levels[14]"));
		Host.Click ("LevelManager", "Next");
		Assert.Equal ("Menu", SceneManager.GetActiveScene ().name);

		StartLevel (1);
		Host.Click ("LevelManager", "SaveMe");
		Assert.True (Shown ("LevelManager.NotEnoughKeys"));
		Host.Click ("LevelManager", "BackFromNotEnoughCoins");
		Assert.False (Shown ("LevelManager.NotEnoughKeys"));
		// One key is enough for SaveMe once two barriers have failed the level; it is spent and
		// time resumes.
		Host.Hit ("key1");
		Host.Hit ("Barrier1");
		Host.Hit ("Barrier2");
		Host.Click ("LevelManager", "SaveMe");
		Assert.False (Shown ("FailPanel"));
		Assert.Equal (0, Pref ("keys"));
		Assert.Equal (0, Pref ("currentkeys"));
		Assert.Equal (1f, Time.timeScale);

		Host.Click ("LevelManager", "Pause");
		Assert.True (Shown ("LevelManager.pausepannal"));
		Assert.Equal (0f, AudioListener.volume);
		Host.Click ("LevelManager", "Resume");
		Assert.False (Shown ("LevelManager.pausepannal"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (1f, AudioListener.volume);

		// Restart shows key1 again and freezes the level until a control is chosen.
		Host.Click ("LevelManager", "Restart");
		Assert.True (Shown ("key1"));
		Assert.Equal (0.001f, Time.timeScale);
		Host.Click ("LevelManager", "Pause");
		Host.Click ("LevelManager", "Home");
		Assert.Equal ("Menu", SceneManager.GetActiveScene ().name);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void DailyLevel_PaysTodaysReward_RaisesTheBanner_StoresUnlocks ()
	{
		StartLevel (1);
		Host.Hit ("dailychallangecomplete");
		Assert.Equal (1, Pref ("daily1"));
		Assert.Equal (300, Pref ("coins"));
		Assert.False (Get<activatestartingcgharachter> ().enabled);
		Host.Hit ("activenextchar");
		Host.Hit ("activenextchar1");
		Host.Hit ("charachtertrigger");
		Assert.Equal (1, Pref ("charunlock1"));
		Assert.Equal (1, Pref ("unlockletters2"));
		Host.Click ("LevelManager", "Home");
		Assert.True (Shown ("showmissionbanner.DailyBanner"));
		// The reward banner follows the daily banner within two seconds.
		Host.Wait (2);
		Assert.True (Shown ("showmissionbanner.rewardbanner"));
		StartLevel (1);
		// After the daily level, element 1 of each character and letter array is shown.
		Assert.True (Shown ("activatestartingcgharachter.charachters1[1]"));
		Assert.True (Shown ("activatestartingcgharachter1.charachters[1]"));
		Assert.True (Shown ("activatenext.letters[1]"));
	}

	[Fact]
	public void RepeatSpline_PutsThePlayerBackAtTheStart ()
	{
		StartLevel (1);
		var player = Find ("player").transform;
		Host.Wait (1);
		Assert.True (player.position.z > 0.9f);
		Host.Hit ("repeatspline");
		// Host.Hit then runs one frame, which moves the walker another 0.02 at time scale 1, still
		// under 0.05.
		Assert.True (player.position.z < 0.05f);
	}
}
