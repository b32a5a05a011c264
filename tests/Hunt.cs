/*
 * Checks the level's game scripts one requirement at a time, D1 to D19, each in a scene holding
 * only the objects that script reads, set into its public fields. Tests drive the engine through
 * Host with frames of chosen length, keys, axes, clicks and pauses. They assert on tags, active
 * flags, positions, label texts, AdMediator's counters and Time.timeScale. Prefabs are taken out
 * of the scene with Host.Prefab, so names and tags find only their Instantiate copies, which carry
 * the "(Clone)" suffix.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Hunt : Scene
{
	/// <summary>
	/// Each row gives a level name, the index of the one dinosaur expected to appear (-1 for none),
	/// whether the spear is used, and the counter text expected at the start.
	/// </summary>
	[Theory]
	[InlineData("Level20", 1, true, "0/10")]
	[InlineData("Level04", 3, false, "0/5")]
	[InlineData("Menu", -1, false, "0/0")]
	public void D1_LevelSetUpFromTheLevelName(string level, int dino, bool spear, string counter)
	{
		Application.LoadLevel(level);
		// This frame applies the level load before anything is built, so the load cannot kill the
		// scene that follows.
		Host.Frame();
		var touch = Go("ControlFreak", parts: typeof(TouchController));
		var spearZone = Go("SpearCutScene", parent: touch, parts: typeof(TouchZone)).GetComponent<TouchZone>();
		var arrowZone = Go("ArrowCutScene", parent: touch, parts: typeof(TouchZone)).GetComponent<TouchZone>();
		var controller = Go("controller", parts: new[] { typeof(ArrowArcher), typeof(SpearArcher) });
		var config = Go("LevelConfiguration").AddComponent<LevelConfiguration>();
		config.ctrl = touch.GetComponent<TouchController>();
		config.controller = controller;
		// Six prefabs are provided, and exactly one copy, dino<k>(Clone), is expected.
		config.mDinos = Enumerable.Range(0, 6).Select(k => Host.Prefab(Go("dino" + k))).ToArray();
		config.mDinoLocations = new[] { Go("location0"), Go("location1") };
		// The second location is moved to x = 10, so that the two locations differ.
		config.mDinoLocations[1].transform.position = new Vector3(10, 0, 0);
		config.mCounterObj = Go("TextLabel", "TextLabel", parts: new[] { typeof(UILabel), typeof(CounterScript) });
		config.waypoint = Go("waypoint");
		Host.Frame();

		Assert.Equal(dino >= 0 ? 1 : 0, Enumerable.Range(0, 6).Count(k => GameObject.Find("dino" + k + "(Clone)") != null));
		var spawned = GameObject.Find("dino" + dino + "(Clone)");
		if (dino >= 0)
		{
			// Dinosaur 3 sits 3 units up on every axis from a location, and the waypoint moves to
			// y = 2. For Level04 that means location + (3, 3, 3). Any other dinosaur sits exactly
			// on a location.
			var raise = dino == 3 ? 3f : 0f;
			Assert.Contains(config.mDinoLocations, l => (l.transform.position + new Vector3(raise, raise, raise) - spawned.transform.position).magnitude < 0.01f);
			Assert.Equal(dino == 3 ? 2f : 0f, config.waypoint.transform.position.y);
		}
		// With a dinosaur, the weapon not in use has its zone's GUI disabled and its script
		// switched off. With none, as in Menu, both scripts stay enabled and the spear zone keeps
		// its GUI.
		Assert.Equal(spear, arrowZone.disableGui);
		Assert.Equal(dino >= 0 && !spear, spearZone.disableGui);
		Assert.Equal(dino < 0 || spear, controller.GetComponent<SpearArcher>().enabled);
		Assert.Equal(dino < 0 || !spear, controller.GetComponent<ArrowArcher>().enabled);
		// The label reads kills over total, e.g. "0/10" for Level20.
		Assert.Equal(counter, config.mCounterObj.GetComponent<UILabel>().text);
	}

	[Fact]
	public void D12_LookTurnsAndTiltsWithinTwentyDegreesAndBackAtOnce()
	{
		var view = Go("cam", parts: typeof(RotateScriptCS));
		var look = Go("look", parent: view, parts: typeof(mouseSpinCS)).GetComponent<mouseSpinCS>();
		look.enabled = false;
		// The look object starts disabled, and this one frame shows that something in the parent's
		// scripts enables it.
		Host.Frame(0.1f);
		Assert.True(look.enabled);
		Host.Axis("Mouse X", 1);
		Host.Frame(0.1f);
		// One 0.1 s frame at Mouse X 1 turns it 8 degrees, i.e. 80 degrees per second.
		Assert.Equal(8, look.transform.rotation.eulerAngles.y, 1);
		for (int i = 0; i < 20; i++)
		{
			Host.Axis("Mouse Y", 1);
			Host.Frame(0.1f);
		}
		// Twenty frames of tilt would go much further, but x stops at 340, i.e. 20 degrees up.
		Assert.Equal(340, look.transform.rotation.eulerAngles.x, 1);
		Host.Axis("Mouse Y", -1);
		Host.Frame(0.1f);
		// One frame back moves it 5 degrees at once, from 340 to 345, so no tilt piles up past the
		// limit, and the yaw is unchanged.
		Assert.Equal(345, look.transform.rotation.eulerAngles.x, 1);
		Assert.Equal(8, look.transform.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void D14_StealthTagsTheArcherAndStopstealthEndsIt()
	{
		var archer = Go("archer", "Player");
		archer.AddComponent<Stealth>().archer = archer;
		// F tags the archer "stealth", and the Stopstealth message restores the "Player" tag.
		Press(KeyCode.F);
		Assert.Equal("stealth", archer.tag);
		archer.SendMessage("Stopstealth");
		Assert.Equal("Player", archer.tag);
	}

	[Fact]
	public void D15_StealthTimerCountsDownThenEveryArcherIsPlayerAgain()
	{
		var archer1 = Go("archer1", "Player");
		var archer = Go("archer", "Player");
		archer.AddComponent<Stealth>().archer = archer;
		var timer = Go("StealthTimer").AddComponent<StealthTimer>();
		timer.TimerLable = Go("label").AddComponent<UILabel>();
		timer.archer1 = archer1;
		timer.archer = archer;
		Press(KeyCode.F);
		// After F and a 0.48 s frame, the second archer is also tagged and the label shows
		// "00:09", then "00:08" one second later.
		Host.Frame(0.48f);
		Assert.Equal("stealth", archer1.tag);
		Assert.Equal("00:09", timer.TimerLable.text);
		Run(1);
		Assert.Equal("00:08", timer.TimerLable.text);
		Assert.Equal("stealth", archer.tag);
		var stdout = Console.Out;
		var output = new StringWriter();
		// SendMessage prints "has no receiver" when no behaviour takes the message, so the output
		// is captured while the countdown ends.
		Console.SetOut(output);
		Run(9);
		Console.SetOut(stdout);
		Assert.Equal("Player", archer1.tag);
		// After 10.48 s in all, both archers are "Player" again and the timer's own object is
		// deactivated.
		Assert.False(timer.gameObject.activeSelf);
		Assert.Equal("Player", archer.tag);
		Assert.DoesNotContain("no receiver", output.ToString());
	}

	[Theory]
	[InlineData(KeyCode.B, typeof(ArrowArcher))]
	[InlineData(KeyCode.C, typeof(SpearArcher))]
	public void D2_D3_CutSceneKeyEntersAndLeavesTheCutScene(KeyCode key, Type weapon)
	{
		var archer = Go("archer");
		// The archer at x = 5 and a camera yawed 90 degrees give values that the cut-scene copy
		// must take over.
		archer.transform.position = new Vector3(5, 0, 0);
		var cam = Go("cam");
		cam.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		var holder = Go("WaypointHolder", parent: archer);
		var cutscene = Go("CutScene");
		Go("camShoot", parent: cutscene);
		Go("archer", "Player", cutscene);
		Host.Prefab(cutscene);
		dynamic script = Go("controller").AddComponent(weapon);
		script.archer = archer;
		script.cutscene = cutscene;
		script.cam = cam;
		script.WaypointHolder = holder;
		// An Arrow-tagged object left in the scene shows that leaving the cut-scene removes
		// arrows.
		var arrow = Go("Arrow", "Arrow");
		Press(key);
		// The first press enters the cut-scene. The copy stands at the archer's x, its camera
		// (child 0) takes the camera's yaw, and WaypointHolder moves under the copy's archer
		// (child 1).
		var cut = GameObject.Find("CutScene(Clone)");
		Assert.False(archer.activeSelf || cam.activeSelf);
		Assert.Equal(5, cut.transform.position.x);
		Assert.Equal(90, cut.transform.GetChild(0).rotation.eulerAngles.y, 1);
		Assert.Same(cut.transform.GetChild(1), holder.transform.parent);
		// The copy is moved to x = 7 before leaving, to show that the archer returns where the
		// cut-scene ended.
		cut.transform.position = new Vector3(7, 0, 0);
		Press(key);
		Assert.True(archer.activeSelf && cam.activeSelf);
		Assert.Equal(7, archer.transform.position.x);
		// A destroyed object compares equal to null, so this checks that both the copy and the
		// arrow were destroyed.
		Assert.True(cut == null && arrow == null);
		Assert.Same(archer.transform, holder.transform.parent);
	}

	[Fact]
	public void D4_ThrowLetsTheMissileGoOnceThenHandsOverANewOne()
	{
		var missile = Go("Arrow", "Arrow", parts: new[] { typeof(Rigidbody), typeof(Collider) });
		missile.GetComponent<Rigidbody>().useGravity = false;
		// Gravity is off on the prefab, and the throw later turns it on for the released copy.
		Host.Prefab(missile);
		var player = Go("archer", "Player", parts: typeof(Animation));
		var hand = Go("rightHand", parent: player);
		var refSpear = Go("refSpear", parent: player);
		refSpear.transform.position = new Vector3(0, 1, 0);
		var thrower = player.AddComponent<CustomShowCaseAnimation>();
		thrower.archer = player.transform;
		thrower.spearAnimation = "throw";
		thrower.rightHand = hand.transform;
		thrower.refSpear = refSpear;
		thrower.SpearObj = missile;
		thrower.movespeed = 500;
		var clip = player.GetComponent<Animation>()["throw"];
		Run(1);
		var first = GameObject.Find("Arrow(Clone)");
		Assert.Same(hand.transform, first.transform.parent);
		// After 1 s, a copy is held in the right hand at refSpear's height, y = 1, and the clip
		// has not advanced.
		Assert.Equal(1, first.transform.position.y);
		Assert.Equal(0, clip.normalizedTime);
		Press(KeyCode.A);
		Run(0.3f);
		// By 0.3 s after A, the missile has been let go and falls under gravity.
		Assert.Null(first.transform.parent);
		Assert.True(first.GetComponent<Rigidbody>().useGravity);
		var z = first.transform.position.z;
		Host.Frame(0.1f);
		// It moves 1 unit along z in a 0.1 s frame, i.e. 10 units per second, which matches one
		// AddForce of 500 along forward: 500 × 0.02 = 10.
		Assert.Equal(1, first.transform.position.z - z, 3);
		Run(0.7f);
		var missiles = GameObject.FindGameObjectsWithTag("Arrow");
		Assert.Equal(2, missiles.Length);
		// Tag searches list objects in creation order, so [1] is the newer missile, handed over
		// 1.1 s after the throw while the clip stands still near its start.
		Assert.Same(hand.transform, missiles[1].transform.parent);
		Assert.True(clip.speed == 0 && clip.normalizedTime < 0.2f);
	}

	// The objects that a dinosaur's scripts look up by tag; the counter's label is returned.
	static UILabel Sounds()
	{
		// With totalCount 5, one kill shows "1/5".
		foreach (var tag in new[] { "Roar", "walk", "Dead" })
			Go(tag, tag, parts: typeof(AudioSource));
		var counter = Go("TextLabel", "TextLabel", parts: new[] { typeof(UILabel), typeof(CounterScript) });
		counter.GetComponent<CounterScript>().totalCount = 5;
		return counter.GetComponent<UILabel>();
	}

	static GameObject Dino(string name, out Slider health)
	{
		var dino = Go(name, "Dinosaur", parts: new[] { typeof(Animation), typeof(AudioSource), typeof(WaypointMover) });
		health = Go("healthbar", parent: dino, parts: typeof(Slider)).GetComponent<Slider>();
		// Each body hit takes off 0.25, so 1 is four hits from zero, and the fourth one kills.
		health.value = 1;
		return dino;
	}

	static void Shoot()
	{
		Body("Arrow", 0, "Arrow");
		Host.Frame();
		// The missile must be gone after the frame in which it hit.
		Assert.True(GameObject.Find("Arrow") == null);
	}

	[Fact]
	public void D5_BodyHitsHurtProvokeAndCalmDownAndTheFourthKills()
	{
		var counter = Sounds();
		Go("archer").transform.position = new Vector3(0, 0, -10);
		var dino = Dino("stegosaurus", out var health);
		var shot = Body("body", 0, parts: typeof(BodyShot)).GetComponent<BodyShot>();
		// The hit part is parented after it is placed, so it moves with the dinosaur.
		shot.transform.parent = dino.transform;
		shot.Parent = dino;
		shot.healthbar = health;
		shot.attack = true;
		var mover = dino.GetComponent<WaypointMover>();
		Host.Frame();
		Shoot();
		Assert.Equal(0.75f, health.value);
		Assert.True(GameObject.Find("Roar").GetComponent<AudioSource>().isPlaying);
		// The archer stands at z = -10, so turning to face it from the origin gives a yaw of 180
		// degrees.
		Assert.Equal(180, dino.transform.rotation.eulerAngles.y, 1);
		Assert.True(Playing(dino, "walk") && mover.enabled);
		// With attack set, a hit makes the dinosaur walk. 10.5 s later it is idle and its mover is
		// off.
		Run(10.5f);
		Assert.True(Playing(dino, "idle") && !mover.enabled);
		shot.attack = false;
		Shoot();
		// Without attack, a hit makes it run instead.
		Assert.True(Playing(dino, "run") && mover.enabled);
		Shoot();
		Shoot();
		Assert.Equal(0, health.value);
		Assert.Equal("Death", dino.tag);
		Assert.Equal("1/5", counter.text);
		Assert.True(Playing(dino, "die") && !mover.enabled);
		GoneAfter(dino, 3);
	}

	[Fact]
	public void D6_OneHeadHitKills()
	{
		var counter = Sounds();
		var dino = Dino("raptor", out var health);
		var shot = Body("head", 0, parts: typeof(HeadShot)).GetComponent<HeadShot>();
		shot.transform.parent = dino.transform;
		shot.Parent = dino;
		shot.healthbar = health;
		Host.Frame();
		Shoot();
		// One head hit takes health from 1 straight to 0.
		Assert.Equal(0, health.value);
		Assert.Equal("Death", dino.tag);
		Assert.Equal("1/5", counter.text);
		Assert.True(Playing(dino, "die") && !dino.GetComponent<WaypointMover>().enabled);
		GoneAfter(dino, 5);
	}

	[Theory]
	[InlineData("stegosaurus", 0)]
	[InlineData("triceratops(Clone)", 3)]
	public void D7_DeadDinosaurRespawnsElsewhereWithFullHealth(string name, float raise)
	{
		Sounds();
		var timer = Go("Timer", "Timer").AddComponent<Timer>();
		timer.TimerLable = Go("label").AddComponent<UILabel>();
		timer.myTimer = 10;
		var locations = new[] { Go("location0"), Go("location1") };
		locations[1].transform.position = new Vector3(20, 0, 0);
		var dino = Dino(name, out var health);
		dino.AddComponent<instScript>().mDinoLocations = locations;
		dino.GetComponent<AudioSource>().Play();
		Host.Frame();
		health.value = 0;
		dino.tag = "Death";
		Host.Frame();
		Assert.False(dino.GetComponent<AudioSource>().isPlaying);
		Assert.True(GameObject.Find("Dead").GetComponent<AudioSource>().isPlaying);
		// After the start frame and one death, myTimer reads 660.
		Assert.Equal(660, timer.myTimer, 0);
		var copy = GameObject.FindGameObjectWithTag("Dinosaur");
		Assert.Equal(name, copy.name);
		Assert.Equal(raise, copy.transform.position.y);
		Assert.Equal(1, copy.GetComponentInChildren<Slider>().value);
		Host.Frame();
		// One frame later the dead one has been removed, leaving exactly one Dinosaur.
		Assert.Single(GameObject.FindGameObjectsWithTag("Dinosaur"));
		// The shared last location may start at either one; each copy then takes the other.
		for (int kill = 0; kill < 2; kill++)
		{
			float before = copy.transform.position.x;
			copy.tag = "Death";
			Host.Frame();
			copy = GameObject.FindGameObjectWithTag("Dinosaur");
			// Locations sit at x = 0 and x = 20, shifted by raise, so each respawn takes the other
			// one. With raise 3, a copy at 3 is followed by one at 20 + 6 - 3 = 23.
			Assert.Equal(20 + 2 * raise - before, copy.transform.position.x);
		}
	}

	static AppChair Appchair(float firstAdDelay)
	{
		var chair = Go("Appchair", parts: typeof(AppChair)).GetComponent<AppChair>();
		chair.firstAdDelay = firstAdDelay;
		return chair;
	}

	[Fact]
	public void D8_CounterClearsTheLevelThenAnAdAndTheFreeze()
	{
		var cleared = Go("LevelCleared", active: false);
		// A delay of 100 s keeps the first timed ad out of this test.
		Appchair(100);
		var label = Go("TextLabel", "TextLabel", parts: typeof(UILabel));
		var counter = label.AddComponent<CounterScript>();
		counter.totalCount = 2;
		counter.LevelCleared = cleared;
		Host.Frame();
		Assert.Equal("0/2", label.GetComponent<UILabel>().text);
		label.SendMessage("CountInc");
		Assert.Equal("1/2", label.GetComponent<UILabel>().text);
		Assert.False(cleared.activeSelf);
		label.SendMessage("CountInc");
		Assert.Equal("2/2", label.GetComponent<UILabel>().text);
		// The second kill of two activates LevelCleared at once.
		Assert.True(cleared.activeSelf);
		Run(1.9f);
		Assert.True(AdMediator.adsShown == 0 && Time.timeScale == 1);
		Run(0.2f);
		// The ad and the freeze come between 1.9 s and 2.1 s after the level is cleared.
		Assert.True(AdMediator.adsShown == 1 && Time.timeScale == 0);
	}

	[Fact]
	public void D9_CountdownShowsMinutesAndSecondsThenGameOver()
	{
		var gameOver = Go("gameOver", active: false);
		Appchair(100);
		var timer = Go("Timer", "Timer").AddComponent<Timer>();
		timer.TimerLable = Go("label").AddComponent<UILabel>();
		timer.gameOver = gameOver;
		timer.myTimer = 1.1f;
		Host.Frame(0.6f);
		// With myTimer 1.1, the label reads "1:05" after 0.6 s, which is consistent with 66 s
		// counted down to 65.4 and shown in whole seconds.
		Assert.Equal("1:05", timer.TimerLable.text);
		Run(64, 1);
		Assert.Equal("0:01", timer.TimerLable.text);
		Assert.False(gameOver.activeSelf);
		Host.Frame(1);
		Assert.Equal("0:00", timer.TimerLable.text);
		// The game-over object appears in the same frame in which the label reaches "0:00".
		Assert.True(gameOver.activeSelf);
		Run(2.1f);
		Assert.True(AdMediator.adsShown == 1 && Time.timeScale == 0);
		// The game over starts one exit: unfrozen again, no further ad follows.
		Time.timeScale = 1;
		Run(2.1f);
		Assert.Equal(1, AdMediator.adsShown);
	}

	[Fact]
	public void D10_InstructionsPauseTheGameUntilAClick()
	{
		var controlFreak = Go("ControlFreak");
		var time = Go("time", active: false);
		var level = Go("level", active: false);
		var inst = Go("inst");
		var instructions = inst.AddComponent<Instructions>();
		instructions.inst = inst;
		instructions.time = time;
		instructions.level = level;
		instructions.ControlFreak = controlFreak;
		Run(1);
		// After 1 s the instructions have frozen time, hidden the controls and are showing.
		Assert.True(Time.timeScale == 0 && !controlFreak.activeSelf && inst.activeSelf);
		Host.Click();
		Host.Frame();
		// A click resumes time, restores the controls, hides the instructions and shows the level
		// and time objects.
		Assert.True(Time.timeScale == 1 && controlFreak.activeSelf && !inst.activeSelf);
		Assert.True(level.activeSelf && time.activeSelf);
	}

	[Fact]
	public void D11_IntroHandsOverToTheMainCameraAfterItsTime()
	{
		var cam = Go("introCam");
		var main = Go("mainCam", active: false);
		var instruct = Go("instructions", active: false);
		var waypoint = Go("waypoint");
		var controlFreak = Go("ControlFreak");
		var intro = Go("intro").AddComponent<Introtomain>();
		intro.timer = 1.95f;
		intro.cam = cam;
		intro.maincam = main;
		intro.instruct = instruct;
		intro.waypoint = waypoint;
		intro.ControlFreak = controlFreak;
		var instructions = instruct.AddComponent<Instructions>();
		(instructions.inst, instructions.time, instructions.level) = (instruct, Go("time"), Go("level"));
		instructions.ControlFreak = controlFreak;
		Run(1.9f);
		// At 1.9 s, still under the 1.95 s timer, the intro camera is alive and everything else is
		// hidden.
		Assert.True(cam != null && !main.activeSelf && !instruct.activeSelf && !controlFreak.activeSelf);
		Host.Frame(0.1f);
		// Once 2.0 s have passed, the intro camera is destroyed and the main camera, the
		// instructions and the controls appear.
		Assert.True(cam == null && main.activeSelf && instruct.activeSelf && controlFreak.activeSelf);
		// The instructions then hide the controls until a click closes them, and stay closed.
		Host.Frame(0.1f);
		Assert.True(Time.timeScale == 0 && !controlFreak.activeSelf);
		Host.Click();
		Host.Frame();
		// The waypoint survives the frame of the click and is destroyed within the next 2 s.
		Assert.True(waypoint != null);
		Run(2);
		Assert.True(waypoint == null && !instruct.activeSelf && controlFreak.activeSelf);
	}

	[Fact]
	public void D13_AimPointStartsAtOneOfTheFiveCubes()
	{
		var cubes = Enumerable.Range(1, 5).Select(k => Go("Cube" + k)).ToArray();
		foreach (var cube in cubes)
		{
			var k = Array.IndexOf(cubes, cube) + 1;
			cube.transform.position = new Vector3(k, 0, 0);
			// Cube k sits at x = k with a yaw of 10k degrees, so position and rotation together
			// name one cube.
			cube.transform.localRotation = Quaternion.Euler(new Vector3(0, 10 * k, 0));
		}
		var aims = Enumerable.Range(0, 30).Select(_ => Go("aim").AddComponent<switchposition>()).ToList();
		foreach (dynamic aim in aims)
			(aim.Cube1, aim.Cube2, aim.Cube3, aim.Cube4, aim.Cube5) = (cubes[0], cubes[1], cubes[2], cubes[3], cubes[4]);
		// After Start, each of the 30 aims must match the cube it sits on, e.g. x = 3 with a yaw
		// of 30 degrees.
		Host.Frame();
		foreach (var aim in aims)
		{
			var k = (int)aim.transform.position.x;
			Assert.InRange(k, 1, 5);
			Assert.Equal(10 * k, aim.transform.rotation.eulerAngles.y, 1);
		}
	}

	[Fact]
	public void D16_TouchZoneGuiFollowsStateEveryFrame()
	{
		var touch = Go("ControlFreak", parts: typeof(TouchController));
		var zone = Go("Pause", parent: touch, parts: typeof(TouchZone)).GetComponent<TouchZone>();
		var enabler = touch.AddComponent<CFTouchZoneEnabler>();
		enabler.state = true;
		Go("noController").AddComponent<CFTouchZoneEnabler>().state = false;
		var noZone = Go("noZone").AddComponent<CFTouchZoneEnabler>();
		noZone.ctrl = touch.GetComponent<TouchController>();
		noZone.zoneName = "Fire";
		// An enabler with no controller and one whose zone does not exist must not throw, because
		// the engine rethrows any exception from a script's method.
		Host.Frame();
		Assert.True(zone.disableGui);
		enabler.state = false;
		Host.Frame();
		// Changing state flips the zone's GUI flag on the next frame.
		Assert.False(zone.disableGui);
	}

	[Fact]
	public void D17_EscapeLoadsTheBackLevel()
	{
		var back = Go("back").AddComponent<BackButtonScript>();
		back.backLevel = "MainMenu";
		Host.Frame();
		// No level has been loaded yet, so the name is null until Escape.
		Assert.Null(Application.loadedLevelName);
		Press(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// The load destroys every object that is not kept, including this one.
		Assert.True(back == null);
	}

	[Fact]
	public void D18_ScoreReachesCFEveryFrameAndEscapeLeaves()
	{
		var score = Go("CF", parts: typeof(CFScore)).GetComponent<CFScore>();
		var text = Go("score", parts: new[] { typeof(GUIText), typeof(ScoreScript) }).GetComponent<GUIText>();
		text.text = "12";
		Host.Frame();
		// Each frame parses the GUIText into CFScore, so a change of text shows up one frame
		// later.
		Assert.Equal(12, score.score);
		text.text = "40";
		Host.Frame();
		Assert.Equal(40, score.score);
		Press(KeyCode.Escape);
		Assert.Equal("LevelScene", Application.loadedLevelName);
	}

	[Fact]
	public void D19_OneAppchairAcrossLevelsShowsAdsOnlyOutsideTheCooldown()
	{
		var chair = Appchair(3);
		Host.Frame();
		Application.LoadLevel("Level01");
		Host.Frame();
		var copy = Appchair(3);
		Host.Frame();
		// The second Appchair destroys itself, while the first, which survived the level load,
		// stays, and the ad networks are set up only once.
		Assert.True(copy == null && chair != null);
		Assert.Equal(1, AdMediator.networksSetUp);
		Application.LoadLevel("Level02");
		Host.Frame();
		Assert.Equal("Level01", chair.prevScene);
		Assert.Equal("Level02", chair.currentScene);
		Host.Pause(false);
		// Nothing is shown 2.8 s after resuming; by 3 s the first ad is shown.
		Run(2.8f);
		Assert.Equal(0, AdMediator.adsShown);
		Run(0.2f);
		Assert.Equal(1, AdMediator.adsShown);
		Host.Pause(true);
		Host.Pause(false);
		// A pause and resume right after an ad shows no new one.
		Assert.Equal(1, AdMediator.adsShown);
		Run(5.1f);
		Host.Pause(true);
		Assert.Equal(1, AdMediator.adsShown);
		Host.Pause(false);
		// A resume 5.1 s after that shows the second ad.
		Assert.Equal(2, AdMediator.adsShown);
	}
}
