/*
 * Each test calls Zacni, which clears saved values, resets timeScale, loads a scene through
 * Program.Spust and runs commands through Program.Prikaz. The tests thus share the static state of
 * Host and the engine classes, which is why parallel runs are turned off. Obj finds an object even
 * when hidden, Vidno tells whether it is active, Napis reads its Text and Scena names the active
 * scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the scripts, then the rules they rest on. Each loads the example's scene and
/// drives it with the example's commands, as a player would.
/// </summary>
public class JobsTests {
	/// <summary>
	/// PlayerPrefs and timeScale outlast a scene load, so both are reset before each load.
	/// </summary>
	static void Zacni(string scena = "1_les", params string[] prikazy){
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Program.Spust(scena);
		Do(prikazy);
	}

	static void Do(params string[] prikazy){
		foreach(var prikaz in prikazy){
			Program.Prikaz(prikaz);
		}
	}

	/// <summary>
	/// First throws when no object has the name, unlike the example's Najdi, which prints and
	/// returns null.
	/// </summary>
	static GameObject Obj(string jmeno) => Object.FindObjectsOfType<GameObject>(true).First(o => o.name == jmeno);
	/// <summary>
	/// GameObject.Find sees only objects active in the hierarchy, so hidden objects count as not
	/// shown.
	/// </summary>
	static bool Vidno(string jmeno) => GameObject.Find(jmeno) != null;
	static string Napis(string jmeno) => Obj(jmeno).GetComponent<Text>().text;
	static string Scena() => SceneManager.GetActiveScene().name;

	[Fact]
	public void HudStartAppliesSavedSettingsAndShowsTheHintThreeSeconds(){
		// The settings are stored before any time passes, so the scene's scripts find them when
		// they start.
		Zacni("1_les", "setfloat Music 0.5", "setfloat Sound 0.7", "setfloat dohled 300", "setfloat VerticalFreeLook 2",
			"setfloat HorizontalFreeLook 1.5", "wait 0.1");
		Assert.Equal(0.5f, Obj("Music").GetComponent<AudioSource>().volume);
		Assert.Equal(0.7f, AudioListener.volume);
		Assert.Equal(2f, Obj("VerticalFreeLook").GetComponent<Slider>().value);
		Assert.Equal(1.5f, Obj("HorizontalFreeLook").GetComponent<Slider>().value);
		Assert.Equal(300f, Obj("sightOfview").GetComponent<Slider>().value);
		Assert.Equal(300f, Camera.main.farClipPlane);
		Assert.False(Obj("CheckboxBloom").GetComponent<Toggle>().isOn);
		Assert.True(Vidno("dalsiToasty2[4]"));
		// The hint is up after 0.1 s and gone after 3 s more; showing it once raises napoveda to
		// 1.
		Do("wait 3");
		Assert.False(Vidno("dalsiToasty2[4]"));
		Assert.Equal(1, PlayerPrefs.GetInt("napoveda"));
	}

	[Fact]
	public void HintShownTwoTimesAtMostAndNeverInTheCombatTutorial(){
		// A stored count of 2 still shows the hint and 3 does not; the combat tutorial never shows
		// it.
		Zacni("1_les", "setint napoveda 2", "wait 0.1");
		Assert.True(Vidno("dalsiToasty2[4]"));
		Zacni("1_les", "setint napoveda 3", "wait 0.1");
		Assert.False(Vidno("dalsiToasty2[4]"));
		Zacni("0_Combat tutorial", "wait 0.1");
		Assert.False(Vidno("dalsiToasty2[4]"));
	}

	[Fact]
	public void XpLevelAndBarPlayTheLevelUpOnce(){
		// 4500 gives level 4 and half a bar. Reaching a new level plays the bar's animation and
		// the GUI sound.
		Zacni("1_les", "setfloat xp 4500", "wait 0.1");
		Assert.Equal("4 LVL", Napis("xpLevel"));
		Assert.Equal(0.5f, Obj("xpBar").GetComponent<Slider>().value);
		Assert.True(Obj("xpBar").GetComponent<Animation>().isPlaying);
		Assert.True(Obj("GUI").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("levelUP"));
	}

	[Fact]
	public void XpLabelBarAndParityAcrossBands(){
		// The bar values are the part above the whole thousand, to two places: 12345 gives 0.345,
		// so 0.35, and 9999 gives 0.999, so 1; whole thousands give 0.
		foreach(var (xp, stitek, bar) in new[]{(500f, "0 LVL", 0.5f), (1500f, "1 LVL", 0.5f), (9999f, "9 LVL", 1f), (10000f, "10 LVL", 0f), (12345f, "12 LVL", 0.35f), (25000f, "25 LVL", 0f)}){
			Zacni("1_les", "setfloat xp " + xp, "wait 0.02");
			Assert.Equal(stitek, Napis("xpLevel"));
			Assert.Equal(bar, Obj("xpBar").GetComponent<Slider>().value);
		}
		Zacni("1_les", "setfloat xp 4500", "wait 0.02");
		// Going from level 4 to 5 flips levelUP from 1 to 0 and replays the animation; reloading
		// at 5900, still level 5, plays nothing.
		Do("setfloat xp 5500");
		Program.Spust("1_les");
		Do("wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("levelUP"));
		Assert.True(Obj("xpBar").GetComponent<Animation>().isPlaying);
		Do("setfloat xp 5900");
		Program.Spust("1_les");
		Do("wait 0.02");
		Assert.False(Obj("xpBar").GetComponent<Animation>().isPlaying);
	}

	[Fact]
	public void SettingsAreSavedAndTheOptionsPagesSwitch(){
		// The sight slider saves under "dohled" and also sets the camera's far clip.
		Zacni("1_les", "wait 0.1", "slide VerticalFreeLook 1.7", "slide HorizontalFreeLook 0.8", "slide sightOfview 250");
		Assert.Equal(1.7f, PlayerPrefs.GetFloat("VerticalFreeLook"));
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("HorizontalFreeLook"));
		Assert.Equal(250f, PlayerPrefs.GetFloat("dohled"));
		Assert.Equal(250f, Camera.main.farClipPlane);
		// Each OptionsMethod call swaps which of the two option pages is shown.
		Do("click GUI OptionsMethod");
		Assert.True(Vidno("Options[1]") && !Vidno("Options[0]"));
		Do("click GUI OptionsMethod");
		Assert.True(Vidno("Options[0]") && !Vidno("Options[1]"));
	}

	[Fact]
	public void PauseButtonAndEscapeFlipThePause(){
		// Waiting 4 s lets the 3 s hint close first, since Escape is ignored while it is up.
		Zacni("1_les", "wait 4", "click GUI pauseGame");
		Assert.True(Vidno("dalsiToasty2[0]") && Vidno("tlacitka[3]"));
		Assert.False(Vidno("attack"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Obj("CrosHair").GetComponent<Image>().enabled);
		Do("key Escape");
		Assert.False(Vidno("dalsiToasty2[0]"));
		Assert.True(Vidno("attack") && Obj("CrosHair").GetComponent<Image>().enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EscapeIgnoredUnderTheHintAndTheDeathScreen(){
		Zacni("1_les", "wait 1", "key Escape");
		Assert.Equal(1f, Time.timeScale);
		// On the death screen Escape neither opens the pause panel nor restarts time.
		Do("wait 3", "click GUI dead", "key Escape");
		Assert.False(Vidno("dalsiToasty2[0]"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void MapOpensOverAPauseAndClosesBackToPlay(){
		Zacni("1_les", "wait 4");
		// Hidden by hand so the test can check that closing the map shows it again.
		Obj("dalsiToasty[5]").SetActive(false);
		Do("click GUI mapa");
		Assert.True(Vidno("mapaObj") && Vidno("dalsiToasty2[0]"));
		Assert.Equal(0f, Time.timeScale);
		Do("click GUI mapa");
		Assert.False(Vidno("mapaObj"));
		Assert.True(Vidno("dalsiToasty[5]"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void DeathScreenStopsTimeAndHidesTheHud(){
		Zacni("1_les", "wait 1", "click GUI dead");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Obj("CrosHair").GetComponent<Image>().enabled);
		Assert.True(Vidno("dalsiToasty2[2]"));
		Assert.DoesNotContain(Enumerable.Range(0, 6), i => Vidno("dalsiToasty[" + i + "]"));
	}

	[Fact]
	public void PlayTimerCountsGameSecondsAndStopsWithTime(){
		Zacni("0_Combat tutorial", "wait 2");
		var g = Obj("GUI").GetComponent<guiskript>();
		float pred = g.cass;
		// 61.2 s of waiting counts 59 to 61 game seconds. The label is minutes, a colon and
		// two-digit seconds, so 125 gives "2:05"; while paused, timeScale is 0 and cass stops.
		Do("wait 61.2");
		Assert.InRange(g.cass - pred, 59, 61);
		Assert.Equal((int)g.cass / 60 + ":" + ((int)g.cass % 60).ToString("00"), Napis("casLabel2"));
		Do("click GUI pauseGame");
		pred = g.cass;
		Do("wait 10");
		Assert.Equal(pred, g.cass);
	}

	[Fact]
	public void NextLevelRaisesTheLevelOnceAndLoadsItsScene(){
		// Two clicks raise the level once, from 7 to 8; the loading slider shows at once and the
		// new scene is active after 0.1 s.
		Zacni("1_les", "setint level 7", "wait 0.1", "click GUI NextLevel", "click GUI NextLevel");
		Assert.True(Vidno("loadingUI"));
		Do("wait 0.1");
		Assert.Equal("2_stroghold", Scena());
		Assert.Equal(8, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void NextLevelPicksTheSceneAtEachBlockBound(){
		// Each pair straddles a block bound: 13 still loads 2_stroghold while 14 loads 3_farma,
		// and 30 goes back to mainMenu.
		foreach(var (level, scena) in new[]{(6, "1_les"), (13, "2_stroghold"), (14, "3_farma"), (19, "3_farma"), (20, "4_skaly"),
				(24, "4_skaly"), (25, "5_zimni hrad"), (29, "5_zimni hrad"), (30, "mainMenu")}){
			Zacni("1_les", "setint level " + level, "click GUI NextLevel", "wait 0.1");
			Assert.Equal(scena, Scena());
		}
	}

	[Fact]
	public void MainMenuCampaignAndRestart(){
		// The main menu loads without waiting. The campaign leads to 1_Hradek, and Restart reloads
		// it with time running and the death screen gone.
		Zacni("1_les", "click GUI toMainMenu");
		Assert.Equal("mainMenu", Scena());
		Do("click GUI kampan", "wait 0.1");
		Assert.Equal("1_Hradek", Scena());
		Do("wait 1", "click GUI dead", "click GUI Restart");
		Assert.Equal("1_Hradek", Scena());
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Vidno("dalsiToasty2[2]"));
	}

	[Fact]
	public void LevelChoiceCountsTheFirstAndLoadsHalfASecondLater(){
		// Only the first level choice counts, so a3 is ignored. Time resumes at once, and the load
		// comes between 0.4 s and 0.6 s later with the matching task shown.
		Zacni("1_les", "wait 1", "click GUI pauseGame", "click GUI a9", "click GUI a3");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(9, PlayerPrefs.GetInt("level"));
		Do("wait 0.4");
		Assert.Equal("1_les", Scena());
		Do("wait 0.2");
		Assert.Equal("2_stroghold", Scena());
		Assert.True(Vidno("obj[1]"));
	}

	[Fact]
	public void LeverIsPulledAndANoteIsRead(){
		Zacni("1_les", "wait 0.1", "click GUI TahnoutPakou");
		var paka = Obj("SwitchDone");
		Assert.False(Vidno("TlacitkoNaSwitch"));
		Assert.True(paka.GetComponent<Animation>().isPlaying && paka.GetComponent<AudioSource>().isPlaying);
		// The pull count is kept on the lever's root object.
		Assert.Equal(1, Obj("paka").GetComponent<skriptNaPaky>().pocet);
		Zacni("1_Hradek", "wait 0.1", "click GUI TahnoutPakou");
		Assert.True(Vidno("textVgui"));
		Assert.Equal("The key lies under the stone.", Napis("textVgui"));
	}

	[Fact]
	public void ShopHidesThePlayerAndShowsTheSavedValuesOnClosing(){
		// The shop loads as a second scene, hiding the player and the HUD canvas. Closing it
		// unloads that scene and writes the saved arrows, shurikens and gold into the HUD.
		Zacni("1_les", "setint sipy 7", "setint shurikeny 3", "setint gold 50", "wait 0.1", "click GUI openShop", "wait 0.1");
		Assert.Equal(2, SceneManager.sceneCount);
		Assert.False(Vidno("Player"));
		Assert.False(Obj("GUI").GetComponent<Canvas>().enabled);
		Do("click GUI closeShop", "wait 0.1");
		Assert.True(Vidno("Player") && Obj("GUI").GetComponent<Canvas>().enabled);
		Assert.Equal(("7", "3", "50"), (Napis("SipyText"), Napis("TextShuricken"), Napis("coinLabel")));
		Assert.Equal(1, SceneManager.sceneCount);
	}

	[Fact]
	public void TaskOfTheSavedLevelShownAtLoad(){
		// Each pair is a saved level and the one task index expected visible, with -1 for none.
		// The level is saved after the first load, so the second Spust is what reads it.
		foreach(var (level, ukol) in new[]{(7, 6), (8, 0), (9, 1), (14, 6), (15, 0), (20, 5), (21, 0), (25, 4), (26, 0), (30, 4), (31, -1), (0, -1)}){
			Zacni("1_les", "setint level " + level);
			Program.Spust("1_les");
			Assert.Equal(Enumerable.Range(0, 7).Where(i => i == ukol), Enumerable.Range(0, 7).Where(i => Vidno("obj[" + i + "]")));
		}
	}

	[Fact]
	public void BeginnerTutorialWalkedToItsEnd(){
		Zacni("1_les", "wait 9", "touch Next", "wait 7", "axis VerticalFreeLook -1", "wait 0.1", "axis VerticalFreeLook 0",
			"wait 5", "touch Next", "wait 6", "touch Next", "wait 2", "click GUI pauseGame", "wait 0.5", "click GUI OptionsMethod",
			"wait 9", "slide VerticalFreeLook 1.3", "wait 4");
		Assert.StartsWith("And now try to change the slider vertical", Napis("tutText"));
		Do("slide VerticalFreeLook 2", "wait 4");
		Assert.StartsWith("Congratulations, You can change", Napis("tutText"));
		Do("wait 2", "touch Next", "wait 5", "touch Next", "wait 6", "turn 180", "wait 4", "touch Next", "wait 8",
			"click GUI pauseGame", "wait 0.5", "click GUI OptionsMethod", "wait 7", "slide HorizontalFreeLook 2", "wait 5",
			"touch Next", "wait 5", "touch Next", "wait 5", "touch Next", "wait 5");
		Assert.True(Vidno("Pulse_Up"));
		Do("touch Up", "wait 6", "touch Down", "wait 4", "touch Left", "wait 9", "touch Next", "wait 9", "touch Next",
			"wait 9", "touch Next", "wait 9", "touch Next", "wait 12");
		Assert.True(Vidno("PulseMiddle"));
		Do("axis Horizontal 1", "wait 3", "axis Horizontal 0");
		for(int i = 0; i < 6; i++){
			Do("wait 9", "touch Next");
		}
		Do("wait 9");
		Assert.StartsWith("Congratulations, You finished", Napis("tutText"));
		Do("wait 10");
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialNoob"));
		Assert.False(Vidno("tutText"));
		// After TutorialNoob is saved, a reload offers no skip button and leaves the text as Scena
		// set it.
		Program.Spust("1_les");
		Do("wait 5");
		Assert.False(Vidno("SkipButton"));
		Assert.Equal("Tutorial", Napis("tutText"));
	}

	[Fact]
	public void SkipTriggerWindowPutsThePlayerBackAndSkipEndsTheTutorial(){
		// Entering the skip zone opens the window at timeScale 0.001. Answering false closes it,
		// restores time and puts the player back at the start position.
		Zacni("1_les", "wait 1", "enter SkipTrigger Player");
		Assert.True(Vidno("SkipButtonWindow"));
		Assert.Equal(0.001f, Time.timeScale);
		Do("click SkipTrigger SkipTutorial false");
		Assert.False(Vidno("SkipButtonWindow"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, Obj("Player").transform.position.x);
		Do("click Tutorial SkipTutorial true", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialNoob"));
		Assert.False(Vidno("SkipButton") || Vidno("tutText"));
	}

	[Fact]
	public void SkipButtonWindowMovesNobody(){
		// The first call opens the window and the second closes it, leaving the player at the x 10
		// set by Scena.
		Zacni("1_les", "wait 1", "click Tutorial SkipTutorial false");
		Assert.Equal(0.001f, Time.timeScale);
		Do("click Tutorial SkipTutorial false");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(10f, Obj("Player").transform.position.x);
	}

	[Fact]
	public void TriggerZoneSwitchesItsObjectsForThePlayerOrAShuriken(){
		foreach(var kdo in new[]{"Player", "shuriken"}){
			// ObjPaky has a Collider but is neither the player nor a shuriken, so the zone stays
			// as it was.
			Zacni("1_les", "enter TutorialTrigger ObjPaky");
			Assert.True(Vidno("TutorialTrigger") && Vidno("objekty[0]"));
			Do("enter TutorialTrigger " + kdo);
			Assert.False(Vidno("TutorialTrigger") || Vidno("objekty[0]"));
			Assert.True(Vidno("objekty[1]"));
		}
	}

	[Fact]
	public void ShurikenTutorialThrowsInSlowMotionAndEndsOnceTheGuardsAreDown(){
		// Throwing the tutorial shuriken slows time to 0.15 for between 7 s and 7.5 s of waiting.
		// Once all six guards are destroyed, the final objects appear; Akce3[2] is gone after 4 s,
		// and Akce[0], hidden by hand, stays hidden.
		Zacni("0_Combat tutorial", "touch Next");
		Assert.True(Vidno("Tips[2]") && !Vidno("Tips[1]"));
		Do("touch Next", "touch weaponShurikenTutorial");
		Assert.False(Vidno("Tips[2]") || Vidno("Tips[0]"));
		Assert.Equal(0.15f, Time.timeScale);
		Do("wait 7");
		Assert.Equal(0.15f, Time.timeScale);
		Do("wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Vidno("Akce3[0]"));
		for(int i = 0; i < 6; i++){
			Do("destroy hlida[" + i + "]");
		}
		Do("wait 3");
		Assert.True(Vidno("Akce[0]") && Vidno("Akce3[2]"));
		Do("wait 4");
		Assert.False(Vidno("Akce3[2]"));
		Obj("Akce[0]").SetActive(false);
		Do("wait 3");
		Assert.False(Vidno("Akce[0]"));
	}
}
