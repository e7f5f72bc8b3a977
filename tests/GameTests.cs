using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as Unity's scenes do, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the player stand-in's typed commands and returns what they printed.
static class Game {
	/// <summary>
	/// Drives whole scenes through Player's typed commands and checks what they leave behind:
	/// printed lines, transforms, texts, saved PlayerPrefs and MenuPage statics. Game boots the
	/// player once, on its first use, at a 1280 by 720 screen, and Run feeds commands in order and
	/// returns everything printed meanwhile. Time, prefs and statics carry over from one test to
	/// the next. So tests that depend on saved progress clear or set it first, and a test that
	/// changes a shared setting puts it back in a finally block.
	/// </summary>
	static Game() { Player.Boot(1280, 720); }

	/// <summary>
	/// Swaps Console.Out for a StringWriter so that print output is captured. The finally block
	/// restores the real console even when a command throws, so the next test still prints
	/// normally.
	/// </summary>
	public static string Run(params string[] commands) {
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try {
			foreach (var command in commands) Player.Command(command);
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// These helpers throw a NullReferenceException when no object has the name, because
	/// GameObject.Find then gives null.
	/// </summary>
	public static Transform At(string name) { return GameObject.Find(name).transform; }
	public static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }
	public static float Offset(string name) { return GameObject.Find(name).renderer.material.mainTextureOffset.x; }
	public static float Inset(string name) { return GameObject.Find(name).guiTexture.pixelInset.y; }
}

public class ScreenTests {
	[Fact]
	public void MenuSlidesInShowsItsAdScrollsCloudsAndBobsThePlane() {
		string output = Game.Run("load Menu");
		Assert.Contains("ad shown: MENU", output);
		Assert.Equal(15, Game.At("Aeroplane").localPosition.x);
		Game.Run("wait 3");
		Assert.Equal(1, Game.At("Aeroplane").localPosition.x, 3);
		// Time.time is never reset between tests, so the offset is checked against the game clock
		// as a whole: 0.02 per second of game time.
		Assert.Equal(Time.time * 0.02f, Game.Offset("cloudes3"), 4);
		// Forty samples 0.1 s apart span 4 s of bobbing. low starts at 0 and high at -1, so each
		// can only pass its range if some sample goes below -0.45 or above -0.3.
		float low = 0, high = -1;
		for (int i = 0; i < 40; i++) {
			Game.Run("wait 0.1");
			low = Math.Min(low, Game.At("Aeroplane").localPosition.y);
			high = Math.Max(high, Game.At("Aeroplane").localPosition.y);
		}
		Assert.InRange(low, -0.55f, -0.45f);
		Assert.InRange(high, -0.3f, -0.2f);
	}

	[Fact]
	public void AButtonActsByItsNameAfterItsPunch() {
		Game.Run("load Menu", "click storebtn");
		// Right after the click the scene has not changed yet. The button acts only once its punch
		// ends, within the 0.3 s waited next.
		Assert.Equal("Menu", Player.scene);
		Game.Run("wait 0.3");
		Assert.Equal("Store", Player.scene);
	}

	[Fact]
	public void ButtonsAreIgnoredWhileMoreGamesShows() {
		Game.Run("load Menu", "click moregamesbtn", "wait 0.3", "click playbtn", "wait 0.3");
		Assert.True(PromiseAdsManager.Instance.IsMoreGamesShowing);
		Assert.Equal("Menu", Player.scene);
		Game.Run("key Escape", "click playbtn", "wait 0.3");
		Assert.Equal("Selectlevel", Player.scene);
	}

	[Fact]
	public void SettingsSoundButtonMutesThenUnmutes() {
		// With no saved "muteon", mute_sprite.Start treats sound as on, so the first click mutes
		// it.
		PlayerPrefs.DeleteAll();
		Game.Run("load Settings", "click soundbtn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("muteTex", GameObject.Find("soundbtn").renderer.material.mainTexture.name);
		Assert.Equal("true", PlayerPrefs.GetString("muteon"));
		Game.Run("click soundbtn");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("unMuteTex", GameObject.Find("soundbtn").renderer.material.mainTexture.name);
		Assert.Equal("false", PlayerPrefs.GetString("muteon"));
	}

	[Fact]
	public void ButtonsAndCloudsFitTheScreenWidth() {
		// 960 by 720 is 4:3, and (960/720)/(16/9) = 1.333/1.778 = 0.75. So an x of 6 in the layout
		// becomes 4.5, and widths scale by 0.75.
		Screen.width = 960;
		try {
			Game.Run("load Menu", "wait 3");
		} finally {
			Screen.width = 1280;
		}
		// On 4:3 the screen is three quarters as wide as the 16:9 layout; storebtn stands 6th.
		Assert.Equal(4.5f, Game.At("storebtn").localPosition.x, 3);
		Assert.Equal(0.75f, Game.At("storebtn").localScale.y, 3);
		Assert.Equal(0.75f, Game.At("cloudes1").localScale.x, 3);
		// Clouds scale only in x; their height stays 1.
		Assert.Equal(1, Game.At("cloudes1").localScale.y, 3);
	}
}

public class ProgressTests {
	/// <summary>
	/// Clears all saved prefs and sets the statics a results scene reads. lvlcoins is 5 so that a
	/// test can see it reset to 0.
	/// </summary>
	static void Saved(int total, int levels, int level, int score) {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(GameEnums.Totalscore, total);
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, levels);
		MenuPage.currentLevel = level;
		MenuPage.lvlscore = score;
		MenuPage.lvlcoins = 5;
		MenuPage.fromlvlpage = false;
	}

	[Fact]
	public void LevelCompleteAddsTheScoreUnlocksTheNextLevelAndGoesOnThroughLoading() {
		// Level 2 done with 30 points: total 100 + 30 = 130, and levels unlocked rise from 2 to 3.
		Saved(100, 2, 2, 30);
		string output = Game.Run("load Levelcomplete");
		Assert.Contains("ad shown: LEVEL_COMPLETE", output);
		Assert.Equal(130, PlayerPrefs.GetInt(GameEnums.Totalscore));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.Equal("30 130", Game.Text("lvlScoreTxt") + " " + Game.Text("totalScoreTxt"));
		output = Game.Run("click nextbtn", "wait 0.3");
		// The scene change goes through Loading before Menu appears.
		Assert.True(output.IndexOf("scene Loading") < output.IndexOf("scene Menu"));
		Assert.True(MenuPage.fromlvlpage);
		Assert.Equal(0, MenuPage.lvlcoins);
	}

	[Fact]
	public void LevelFailUnlocksOnlyTheLevelTriedAndRetriesIt() {
		// Failing level 4 while only 2 are saved unlocks up to 4, not 5, and still adds the 10
		// points (100 to 110).
		Saved(100, 2, 4, 10);
		Assert.Contains("ad shown: LEVEL_FAIL", Game.Run("load Levelfail"));
		Assert.Equal(110, PlayerPrefs.GetInt(GameEnums.Totalscore));
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.Equal("10", Game.Text("lvlScoreTxt"));
		Game.Run("click retrybtn", "wait 0.3");
		Assert.Equal("level4", Player.scene);
		Assert.Equal(0, MenuPage.lvlscore + MenuPage.lvlcoins);
	}

	[Fact]
	public void LevelFailShowsNoAdWithoutTheAdsManager() {
		Saved(0, 1, 1, 0);
		// With the manager destroyed, Instance is still set but counts as false. Re-adding the
		// component in finally runs Awake, which points Instance at a live manager for later
		// tests.
		UnityEngine.Object.Destroy(GameObject.Find("PromiseAdsManager"));
		try {
			Assert.DoesNotContain("ad shown", Game.Run("load Levelfail"));
			Assert.Equal("Levelfail", Player.scene);
		} finally {
			new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
		}
	}

	[Fact]
	public void GameWinAddsTheScoreAndUnlocksWithoutAnAd() {
		// 50 + 20 = 70, and levels go from 11 to 12.
		Saved(50, 11, 11, 20);
		Assert.DoesNotContain("ad shown", Game.Run("load Gamewin"));
		Assert.Equal(70, PlayerPrefs.GetInt(GameEnums.Totalscore));
		Assert.Equal(12, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.Equal("70", Game.Text("totalScoreTxt"));
	}

	[Fact]
	public void StorePurchasesAreRefusedUnpaidAndUnlockWhenPaid() {
		PlayerPrefs.DeleteAll();
		string output = Game.Run("load Store", "click noadsbtn", "wait 0.3", "click unlockplanesbtn", "wait 0.3", "click unlockall2", "wait 0.3");
		// Unpaid, each of the three SKUs prints a refusal, and neither plane nor level progress is
		// saved, so the sum stays 0.
		foreach (var sku in IntegerInApps.Instance.allSkus) Assert.Contains("purchase of " + sku + " refused", output);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.Totalflights) + PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.Equal(Time.time * 0.06f, Game.Offset("cloudes1"), 4);
		GoogleIAB.testPaid = true;
		try {
			Game.Run("click unlockplanesbtn", "wait 0.3");
			Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.Totalflights));
			// Buying the planes sets Totalflights to 5 and leaves the level count untouched.
			Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
			Game.Run("click unlockall2", "wait 0.3");
			Assert.Equal(11, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		} finally {
			GoogleIAB.testPaid = false;
		}
	}

	[Fact]
	public void LevelArrowsStayBetweenOneAndTheUnlockedLevels() {
		// Two levels unlocked and level 1 shown: left stays at 1, and the second right stops at 2.
		Saved(0, 2, 1, 0);
		Game.Run("load Selectlevel", "click arrowleft", "wait 0.3");
		Assert.Equal("Level 1", Game.Text("levelTxt"));
		Game.Run("click arrowright", "wait 0.3", "click arrowright", "wait 0.3");
		Assert.Equal("Level 2", Game.Text("levelTxt"));
		Assert.Equal(2, MenuPage.currentLevel);
	}

	[Fact]
	public void PlaneArrowsStayBetweenOneAndFiveAndSharingUnlocksOneMore() {
		PlayerPrefs.DeleteAll();
		Game.Run("load Selectlevel", "click arrowlefttsel", "wait 0.3");
		Assert.Equal("Plane 1", Game.Text("planeTxt"));
		// Five right clicks from plane 1 stop at 5. Only plane 1 is open, so plane 5 shows as
		// locked.
		for (int i = 0; i < 5; i++) Game.Run("click arrowrighttsel", "wait 0.3");
		Assert.Equal("Plane 5 locked", Game.Text("planeTxt"));
		Assert.Contains("game shared", Game.Run("click sharebtn", "wait 0.3"));
		// With nothing saved, unlocked counts as 1, so sharing saves 1 + 1 = 2.
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.Totalflights));
		PlayerPrefs.SetInt(GameEnums.Totalflights, 5);
		// At 5 already, the Min keeps the count at 5, and plane 5 is no longer shown locked.
		Game.Run("click sharebtn", "wait 0.3");
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.Totalflights));
		Assert.Equal("Plane 5", Game.Text("planeTxt"));
	}
}

public class FlightTests {
	[Fact]
	public void GearHandleFollowsTheDragWithinItsBounds() {
		Game.Run("load level1");
		Assert.Equal(85, GameObject.Find("UpKey").guiTexture.pixelInset.width);
		Game.Run("drag 1150 490 1150 540");
		// Dragging from y 490 to 540 on the right side puts the handle at 482.4 + 45 = 527.4.
		Assert.Equal(482.4f + 45, Game.Inset("GearBox"), 2);
		// A drag starting at x 100 leaves the handle where it was.
		Game.Run("drag 100 490 100 900");
		Assert.Equal(527.4f, Game.Inset("GearBox"), 2);
		Game.Run("drag 1150 530 1150 900");
		// Dragging far down clamps at 720 × 0.8 = 576, and dragging to the bottom clamps at 720 ×
		// 0.52 = 374.4.
		Assert.Equal(720 * 0.8f, Game.Inset("GearBox"), 2);
		Game.Run("drag 1150 580 1150 0");
		Assert.Equal(720 * 0.52f, Game.Inset("GearBox"), 2);
	}

	[Fact]
	public void ChaseCameraSitsAtCamTurnsWithThePlaneAndLooksAtTheTarget() {
		Game.Run("load level2");
		// Turns the plane 45° about y, and the 0.02 s wait lets at least one 1/60 s frame run.
		Game.At("Player").localRotation = Quaternion.LookRotation(new Vector3(1, 0, 1));
		Game.Run("wait 0.02");
		var camera = Game.At("Camera");
		// Quaternion is a struct with no Equals of its own, so these compare every field exactly.
		Assert.Equal(Game.At("Player").localRotation, Game.At("cam").localRotation);
		Assert.Equal(Game.At("cam").position, camera.position);
		Assert.Equal(Quaternion.LookRotation(Game.At("CamTarget").position - camera.position), camera.localRotation);
	}
}
