/*
 * Checks each game script by building a small scene with the Scene helpers, wiring the script's
 * public fields, then advancing the shared Host by frames, timed runs or key presses. Assertions
 * read what the scripts change: active flags, playing clips, Animator triggers, enabled
 * components, and destroyed objects, which compare equal to null. Host is static and reset by the
 * Scene constructor, so every test starts empty and the tests run one at a time. Timed checks use
 * pairs of runs on either side of an expected moment, usually 0.1 s before and after.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Story : Scene
{
	[Fact]
	public void H1_HMountsTheHorseAndHAgainDismounts()
	{
		var horse = Go("horse", parts: typeof(Animation));
		var spine = Go("horseSpine", parent: horse);
		var archer1 = Go("archer1", parts: typeof(ThirdPersonController));
		var rider = Go("archer", parts: new[] { typeof(Animation), typeof(ThirdPersonController) });
		var camera1 = Go("camera1");
		var mount = Go("HorseEnable").AddComponent<HorseEnable>();
		(mount.horse, mount.archer1, mount.archer, mount.horseSpine, mount.camera1) = (horse, archer1, rider, spine, camera1);
		// One frame lets the mount script start before any key is pressed; the horse is expected
		// to be hidden by then.
		Host.Frame();
		Assert.False(horse.activeSelf);
		Press(KeyCode.H);
		Assert.True(horse.activeSelf && !archer1.activeSelf && !camera1.activeSelf);
		Assert.True(Playing(horse, "horseGetOn") && Playing(rider, "archerHorseGetOn"));
		// After mounting, the rider is reparented under the horse's spine transform, so it moves
		// with the horse.
		Assert.Same(spine.transform, rider.transform.parent);
		Assert.False(rider.GetComponent<ThirdPersonController>().enabled || archer1.GetComponent<ThirdPersonController>().enabled);
		Press(KeyCode.H);
		Assert.True(Playing(horse, "horseGetOff") && Playing(rider, "archerHorseGetOff"));
		Assert.True(!horse.activeSelf && archer1.activeSelf && camera1.activeSelf);
		Assert.True(archer1.GetComponent<ThirdPersonController>().enabled);
	}

	/// <summary>
	/// Runs once per row: whichever moving clip the horse plays, the rider must play the matching
	/// riding clip on the next frame.
	/// </summary>
	[Theory]
	[InlineData("horseRun", "runHorse")]
	[InlineData("horseWalk", "walkHorse")]
	[InlineData("horseJump", "jumpHorse")]
	public void H2_RiderFollowsTheHorsesClip(string horseClip, string riderClip)
	{
		var horse = Go("horse", parts: new[] { typeof(Animation), typeof(AudioSource) });
		var sound = horse.GetComponent<AudioSource>();
		// The sound starts disabled so that the check below shows GetOnHorse switched it on.
		sound.enabled = false;
		var rider = Go("archer", parts: typeof(Animation));
		var riding = Go("GetOnHorse").AddComponent<GetOnHorse>();
		(riding.horse, riding.archer) = (horse, rider);
		horse.GetComponent<Animation>().Play(horseClip);
		Host.Frame();
		Assert.True(Playing(rider, riderClip) && sound.enabled);
		// The horse's controller blends into idle: both clips play for a while.
		horse.GetComponent<Animation>()["horseIdle"].playing = true;
		Host.Frame();
		// With horseIdle playing alongside the moving clip, the rider is expected to go idle and
		// the sound to stop, so idle wins over the moving clip.
		Assert.True(Playing(rider, "idleHorse") && !sound.enabled);
	}

	[Fact]
	public void H3_StrikeStopsHorseControlForAboutASecond()
	{
		var horse = Go("horse", parts: new[] { typeof(Animation), typeof(ThirdPersonController) });
		Go("sword").AddComponent<swordattack>().horse = horse;
		var control = horse.GetComponent<ThirdPersonController>();
		// The script gets a start-up frame before the H press reaches it.
		Host.Frame();
		Press(KeyCode.H);
		Assert.True(!control.enabled && Playing(horse, "swordStrike1"));
		// 0.9 s and then 0.2 s more bracket the re-enable: control is still off at 0.9 s and back
		// on by 1.1 s.
		Run(0.9f);
		Assert.False(control.enabled);
		Run(0.2f);
		Assert.True(control.enabled);
	}

	[Fact]
	public void H4_SwordKillsOnlyDuringTheStrike()
	{
		var archer = Go("archer", parts: typeof(Animation));
		var african = Body("african", 0, parts: typeof(Animator));
		african.AddComponent<killafrican>().archer = archer;
		var sword = Body("shortSword", 0);
		Host.Frame();
		// The sword already overlaps at x = 0, yet no trigger fires because no strike clip is
		// playing.
		Assert.Empty(african.GetComponent<Animator>().triggers);
		// Moving the sword to x = 5 and back makes it enter the trigger again, this time while
		// swordStrike1 plays.
		sword.transform.position = new Vector3(5, 0, 0);
		Host.Frame();
		archer.GetComponent<Animation>().Play("swordStrike1");
		sword.transform.position = new Vector3(0, 0, 0);
		Host.Frame();
		Assert.Equal(new[] { "die" }, african.GetComponent<Animator>().triggers);
		// The african is expected to be destroyed about 3 s after the die trigger.
		GoneAfter(african, 3);
	}

	[Fact]
	public void H5_PickUpsShowTheArchersItemsAndEndTheScene()
	{
		var marker = Go("archer", "ArcherObject");
		var collector = Body("archer1", 0, parts: new[] { typeof(AudioSource), typeof(CollectItems) });
		var items = collector.GetComponent<CollectItems>();
		(items.ArcherBow, items.ArcherQuiver, items.shortSword) = (Go("ArcherBow", active: false), Go("ArcherQuiver", active: false), Go("ArcherSword", active: false));
		items.GameOver = Go("GameOver", active: false);
		Host.Frame();
		// All three pickups appear at x = 0 on the collector; one frame later each must be
		// destroyed and its matching archer item shown.
		var loot = new[] { "bow", "quiver", "shortSword" }.Select(name => Body(name, 0)).ToList();
		Host.Frame();
		Assert.True(collector.GetComponent<AudioSource>().isPlaying && loot.All(item => item == null));
		Assert.True(items.ArcherBow.activeSelf && items.ArcherQuiver.activeSelf && items.shortSword.activeSelf);
		Assert.False(items.GameOver.activeSelf);
		// GameOver stays hidden while the object tagged ArcherObject exists and is shown within
		// 0.2 s of that object's destruction.
		GameObject.Destroy(marker);
		Run(0.2f);
		Assert.True(items.GameOver.activeSelf);

		// This second archer sits at x = 10, away from the first collector at x = 0, so the
		// pickups placed here reach only its two scripts.
		var swap = Body("archer", 10, parts: new[] { typeof(bowandarrow), typeof(sword) });
		var pair = swap.GetComponent<bowandarrow>();
		(pair.bow, pair.bow1, pair.quiver, pair.quiver1) = (Go("bow0"), Go("bow1", active: false), Go("quiver0"), Go("quiver1", active: false));
		pair.GameOver = Go("GameOver", active: false);
		var blade = swap.GetComponent<sword>();
		(blade.Sword, blade.Sword1, blade.GameOver) = (Go("Sword"), Go("Sword1", active: false), Go("GameOver", active: false));
		Host.Frame();
		Body("bow", 10);
		Run(0.2f);
		Assert.True(!pair.bow.activeSelf && pair.bow1.activeSelf && !pair.GameOver.activeSelf);
		Body("quiver", 10);
		Run(0.2f);
		// bowandarrow shows its GameOver only once both the bow and the quiver are swapped, while
		// sword's own GameOver still waits for the short sword.
		Assert.True(!pair.quiver.activeSelf && pair.quiver1.activeSelf && pair.GameOver.activeSelf);
		Assert.False(blade.GameOver.activeSelf);
		Body("shortSword", 10);
		Host.Frame();
		Assert.True(!blade.Sword.activeSelf && blade.Sword1.activeSelf && blade.GameOver.activeSelf);
	}

	[Theory]
	[InlineData(typeof(getdownHorse))]
	[InlineData(typeof(ArcherHorseDown))]
	public void H6_DismountSpotSwitchesTheGameAfterTheClips(Type spotScript)
	{
		var horse = Go("horse", parts: new[] { typeof(Animation), typeof(ThirdPersonController) });
		var archer = Go("archer", parts: typeof(Animation));
		var holder = Go("WaypointHolder", parent: archer);
		var target = Go("target");
		target.transform.position = new Vector3(0, 0, 9);
		var play = Go("Game");
		var next = Go("Game1", active: false);
		// dynamic lets the same field assignments bind at run time on either script type, so both
		// must expose Game, Game1, horse, archer and timer.
		dynamic spot = Body("spot", 0).AddComponent(spotScript);
		spot.Game = play;
		spot.Game1 = next;
		spot.horse = horse;
		spot.archer = archer;
		spot.timer = 3f;
		if (spot is ArcherHorseDown)
			(spot.WaypointHolderObj, spot.target) = (holder, target);
		Host.Frame();
		Body("horseSaddle", 0);
		Host.Frame();
		Assert.True(Playing(archer, "archerHorseGetOff") && Playing(horse, "horseGetOff"));
		Assert.False(horse.GetComponent<ThirdPersonController>().enabled);
		// ArcherHorseDown moves the holder to the target's z of 9, while getdownHorse leaves it at
		// 0.
		Assert.Equal(spot is ArcherHorseDown ? 9 : 0, holder.transform.position.z);
		// Even with timer set to 3, the switch from Game to Game1 is expected between 1.9 and 2.1
		// s after the saddle touch.
		Run(1.9f);
		Assert.True(play.activeSelf && !next.activeSelf);
		Run(0.2f);
		Assert.True(!play.activeSelf && next.activeSelf);
	}

	[Fact]
	public void H7_SceneTriggersSwapScenesAndShowTheirScreens()
	{
		var play = Go("Game");
		var cut = Go("Cut", active: false);
		var cutPlay = Body("cutTrigger", 0, parts: typeof(CutPlay)).GetComponent<CutPlay>();
		(cutPlay.game, cutPlay.cut) = (play, cut);
		var gameOver = Go("gameOver", active: false);
		var finish = Go("finish", active: false);
		Body("cliff", 10, parts: typeof(collide)).GetComponent<collide>().gameOver = gameOver;
		Body("goal", 10, parts: typeof(game)).GetComponent<game>().gameFinish = finish;
		var failed = Go("failedCut");
		Body("ambush", 20, parts: typeof(levelfailed)).GetComponent<levelfailed>().cutScene = failed;
		Host.Frame();
		Body("archer1", 0);
		Body("headless_character", 20);
		Host.Frame();
		// The archer entering swaps Game for Cut, and the cut trigger destroys itself, so its
		// component reads as null.
		Assert.True(!play.activeSelf && cut.activeSelf && cutPlay == null);
		// failedCut starts active and must be inactive once the headless character has entered the
		// ambush.
		Assert.False(failed.activeSelf);
		Assert.False(gameOver.activeSelf || finish.activeSelf);
		// One saddle body at x = 10 overlaps both the cliff and the goal, so collide and game
		// react in the same frame.
		Body("horseSaddle", 10);
		Host.Frame();
		Assert.True(gameOver.activeSelf && finish.activeSelf);

		var killers = new[] { Go("hyena", "Killer"), Go("lion", "Killer") };
		var end = Go("end", active: false);
		Go("finishCheck").AddComponent<GameFinish>().gameFinish = end;
		// GameFinish gets its start-up frame before the killers' remover is added.
		Host.Frame();
		Go("finisher").AddComponent<GameFinishScript>();
		// The Killer-tagged objects must still exist at 0.9 s and be gone by 1.1 s.
		Run(0.9f);
		Assert.True(killers.All(k => k != null) && !end.activeSelf);
		Run(0.2f);
		Assert.True(killers.All(k => k == null));
		// The end screen is shown only on a frame after the last killer is gone.
		Host.Frame();
		Assert.True(end.activeSelf);
	}

	[Fact]
	public void H8_ArcherMeetsTheLionThatRoarsAndRuns()
	{
		var touch = Go("ControlFreak", parts: typeof(TouchController)).GetComponent<TouchController>();
		var zone = Go("Horse", parent: touch.gameObject, parts: typeof(TouchZone)).GetComponent<TouchZone>();
		zone.disableGui = true;
		var lion = Go("LION", parts: new[] { typeof(Animation), typeof(WaypointMover) });
		var mover = lion.GetComponent<WaypointMover>();
		mover.enabled = false;
		lion.AddComponent<ChaseAttack>().ctrl = touch;
		var hyena = Go("hyena", parts: typeof(Animation));
		hyena.AddComponent<ChaseAttack>().ctrl = touch;
		var start = Body("start", 0, parts: typeof(startgame)).GetComponent<startgame>();
		(start.lion, start.ctrl) = (lion, touch);
		Host.Frame();
		// On the first frame, both chasers play their clips before anyone reaches the start spot.
		Assert.True(Playing(lion, "roar") && Playing(hyena, "attack"));
		Body("archer1", 0);
		Host.Frame();
		Assert.False(zone.disableGui);
		// The archer entering the start spot turns the touch zone's GUI back on, makes the lion
		// run with its mover enabled, and destroys the start script.
		Assert.True(Playing(lion, "run") && mover.enabled && start == null);
	}

	[Fact]
	public void H9_EnemiesAroundStirWhenTheArcherComesNear()
	{
		var tribesman = Go("african", parts: new[] { typeof(Animator), typeof(WaypointMover) });
		var camp = Body("camp", 0, parts: new[] { typeof(AudioSource), typeof(EnemyAroundtribesmen) });
		camp.GetComponent<EnemyAroundtribesmen>().enemy = tribesman;
		var rider = Go("rider", parts: new[] { typeof(Animation), typeof(WaypointMover) });
		var field = Body("field", 10, parts: new[] { typeof(AudioSource), typeof(EnemyAroundHorse) });
		field.GetComponent<EnemyAroundHorse>().enemy = rider;
		var mover = tribesman.GetComponent<WaypointMover>();
		Host.Frame();
		// On start, the tribesman's mover is off, and the rider idles with its mover off.
		Assert.False(mover.enabled);
		Assert.True(Playing(rider, "horseIdle") && !rider.GetComponent<WaypointMover>().enabled);
		Body("archer1", 0);
		// The two archers sit at x = 0 and x = 10, so each enters only its own zone.
		Body("archer", 10);
		Host.Frame();
		Assert.True(camp.GetComponent<AudioSource>().isPlaying && field.GetComponent<AudioSource>().isPlaying);
		var triggers = tribesman.GetComponent<Animator>().triggers;
		Assert.Equal(new[] { "move" }, triggers);
		// By 4.9 s after the move trigger the mover is enabled; by 9.1 s it is off again and an
		// idle trigger has followed move.
		Run(4.9f);
		Assert.True(mover.enabled);
		Run(4.2f);
		Assert.Equal(new[] { "move", "idle" }, triggers);
		Assert.False(mover.enabled);
	}

	[Fact]
	public void H10_AnAfricanEnteringGetsTheAttackTrigger()
	{
		Body("village", 0, parts: typeof(africansattack));
		var african = Body("african", 0, parts: typeof(Animator));
		var stranger = Body("stranger", 0, parts: typeof(Animator));
		Host.Frame();
		// The two bodies differ only in name, and only the one named african receives the attack
		// trigger.
		Assert.Equal(new[] { "attack" }, african.GetComponent<Animator>().triggers);
		Assert.Empty(stranger.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void H11_AnArrowOnTheHeadKillsTheMonster()
	{
		var monster = Go("headless_character", parts: new[] { typeof(Animator), typeof(WaypointMover), typeof(AudioSource), typeof(deathofmonster) });
		monster.GetComponent<deathofmonster>().timer = 2;
		var head = Body("head", 0, "head", typeof(killmonster));
		head.transform.parent = monster.transform;
		head.GetComponent<killmonster>().parent = monster;
		Host.Frame();
		Assert.True(monster.GetComponent<WaypointMover>().enabled);
		Body("Arrow", 0, "Arrow");
		Host.Frame();
		// In the frame the arrow hits the head, the monster's sound starts and the head object is
		// destroyed.
		Assert.True(monster.GetComponent<AudioSource>().isPlaying && head == null);
		Host.Frame();
		// One frame later the mover is off and the first trigger is kill; the monster is then
		// destroyed about 2 s later, matching timer.
		Assert.False(monster.GetComponent<WaypointMover>().enabled);
		Assert.Equal("kill", monster.GetComponent<Animator>().triggers[0]);
		GoneAfter(monster, 2);
	}

	[Fact]
	public void H12_StagGrazesAtTheWaypointAndDiesToAnArrow()
	{
		var stag = Body("stag", 0, parts: new[] { typeof(Animation), typeof(WaypointMover), typeof(stagkill) });
		(stag.GetComponent<stagkill>().timer, stag.GetComponent<stagkill>().timer1) = (3, 2);
		var mover = stag.GetComponent<WaypointMover>();
		stag.GetComponent<Animation>().Play("walk");
		Host.Frame();
		// The second waypoint comes 0.7 s into the walk; that pause is full length too.
		for (int stop = 0; stop < 2; stop++)
		{
			// Run(0) advances nothing, so the first pass touches a waypoint at once and the second
			// after 0.7 s of walking.
			Run(0.7f * stop);
			Body("waypoint", 0);
			Host.Frame();
			Assert.True(Playing(stag, "idleEat") && !mover.enabled);
			// Each pause lasts 2 s: the mover is still off at 1.9 s, and walking resumes by 2.1 s.
			Run(1.9f);
			Assert.False(mover.enabled);
			Run(0.2f);
			Assert.True(Playing(stag, "walk") && mover.enabled);
		}
		Body("Arrow", 0, "Arrow");
		Host.Frame();
		// The arrow switches the stag to its death clip and stops its mover; it is expected to be
		// destroyed about 1 s later.
		Assert.True(Playing(stag, "death") && !mover.enabled);
		GoneAfter(stag, 1);
	}

	[Fact]
	public void H13_RotateScriptKeepsTheLookOn()
	{
		var view = Go("cam", parts: typeof(RotateScript));
		var look = Go("look", parent: view, parts: typeof(mouseSpinCS)).GetComponent<mouseSpinCS>();
		look.enabled = false;
		Host.Frame();
		Assert.True(look.enabled);
		// The look is disabled a second time to show that RotateScript turns it back on in later
		// frames too, not only at start-up.
		look.enabled = false;
		Host.Frame();
		Assert.True(look.enabled);
	}
}
