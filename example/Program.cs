// The start: plays Level01 on the stand-in engine. It does the host's part and no more: builds the
// objects that the level's scripts look up, feeds keys, runs frames and prints what the scripts produce.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// LoadLevel only records the name, and the engine applies it at the end of this frame, killing
// every object whose root is not kept. The scene is therefore built after this frame, so that the
// load cannot remove it and loadedLevelName already reads Level01 when the level's scripts start.
Application.LoadLevel("Level01");
Host.Frame();

new GameObject("Appchair").AddComponent<AppChair>();

var touch = new GameObject("ControlFreak").AddComponent<TouchController>();
// Both zones are children of ControlFreak, and TouchController.GetZoneOrNull searches the object
// and all its descendants by name, so it finds them. zones[0] is the arrow zone that the weapon
// line reads later.
var zones = new[] { "ArrowCutScene", "SpearCutScene" }.Select(name => Child(name, touch.gameObject).AddComponent<TouchZone>()).ToArray();

var archer = new GameObject("archer") { tag = "Player" };
var cam = new GameObject("cam");
cam.transform.position = new Vector3(0, 2, -3);
var waypointHolder = new GameObject("WaypointHolder");
// waypoint is the one child of WaypointHolder, and it is also handed to the configuration as
// config.waypoint.
var waypoint = Child("waypoint", waypointHolder);

GameObject Child(string name, GameObject parent)
{
	var child = new GameObject(name);
	// Setting Transform.parent keeps the world position, and a new object sits at the origin, so
	// its local position stays zero until it is moved.
	child.transform.parent = parent.transform;
	return child;
}

GameObject Sound(string tag)
{
	// The object's name and tag are the same, so the scripts find each sound by the tag given
	// here.
	var sound = new GameObject(tag) { tag = tag };
	sound.AddComponent<AudioSource>();
	return sound;
}
Sound("Dead");
Sound("Roar");
Sound("walk");

// The counter, the countdown and what they show at the end.
var levelCleared = new GameObject("LevelCleared");
// An inactive object is skipped by Find and by the tag searches, so the counter gets this
// reference directly, and Frame reports when it becomes active.
levelCleared.SetActive(false);
var counter = new GameObject("TextLabel") { tag = "TextLabel" };
var counterLabel = counter.AddComponent<UILabel>();
counter.AddComponent<CounterScript>().LevelCleared = levelCleared;
var gameOver = new GameObject("gameOver");
gameOver.SetActive(false);
var timer = new GameObject("Timer") { tag = "Timer" }.AddComponent<Timer>();
timer.TimerLable = new GameObject("TimerLabel").AddComponent<UILabel>();
timer.gameOver = gameOver;
timer.myTimer = 1;

// Four places around the archer where dinosaurs appear.
var locations = new[] { (12, 0), (0, 12), (-12, 0), (0, -12) }.Select(p =>
{
	var location = new GameObject("location");
	// The four points lie 12 units from the origin, where the archer stands, along +x, +z, -x and
	// -z.
	location.transform.position = new Vector3(p.Item1, 0, p.Item2);
	return location;
}).ToArray();

// Builds one dinosaur and takes it out of the scene as a prefab, so the tag searches see only its
// Instantiate copies. Copying remaps references into the copied hierarchy, so each copy's BodyShot
// and HeadShot point at that copy and its own healthbar, not at the prefab.
GameObject Dinosaur(string name)
{
	var dino = new GameObject(name) { tag = "Dinosaur" };
	dino.AddComponent<Animation>();
	dino.AddComponent<AudioSource>();
	dino.AddComponent<WaypointMover>();
	dino.AddComponent<instScript>().mDinoLocations = locations;
	var healthbar = Child("healthbar", dino).AddComponent<Slider>();
	healthbar.value = 1;
	var body = Child("body", dino);
	body.transform.position = new Vector3(0, 1, 0);
	// A radius-0.2 arrow triggers the body when the two centres are closer than 1.5 + 0.2 = 1.7,
	// and the head, which keeps the default 0.5, when they are closer than 0.7.
	body.AddComponent<Collider>().radius = 1.5f;
	var bodyShot = body.AddComponent<BodyShot>();
	bodyShot.Parent = dino;
	bodyShot.healthbar = healthbar;
	bodyShot.attack = true;
	var head = Child("head", dino);
	head.transform.position = new Vector3(0, 3, 0);
	head.AddComponent<Collider>();
	var headShot = head.AddComponent<HeadShot>();
	headShot.Parent = dino;
	headShot.healthbar = healthbar;
	return Host.Prefab(dino);
}

// The bow cut-scene: its camera is child 0; the archer in it throws "Arrow" missiles.
var missile = new GameObject("Arrow") { tag = "Arrow" };
missile.AddComponent<Rigidbody>().useGravity = false;
missile.AddComponent<Collider>().radius = 0.2f;
Host.Prefab(missile);
var cutscene = new GameObject("BowCutScene");
// The order of the children matters: the camera must be child 0 and the archer child 1, which is
// where the weapon scripts move WaypointHolder.
Child("camShoot", cutscene);
var player = Child("archer", cutscene);
player.tag = "Player";
player.AddComponent<Animation>();
var refSpear = Child("refSpear", player);
// D4 shows that a new missile appears at refSpear's height, held in rightHand.
refSpear.transform.position = new Vector3(0, 1.5f, 0.5f);
var shot = player.AddComponent<CustomShowCaseAnimation>();
shot.archer = player.transform;
shot.spearAnimation = "shoot";
shot.refSpear = refSpear;
shot.rightHand = Child("rightHand", player).transform;
shot.SpearObj = missile;
shot.movespeed = 620;
Host.Prefab(cutscene);

var controller = new GameObject("controller");
// Both weapon scripts go on one object, and the level configuration switches them on or off.
foreach (var weapon in new MonoBehaviour[] { controller.AddComponent<ArrowArcher>(), controller.AddComponent<SpearArcher>() })
{
	// dynamic binds the four fields by name at run time, so one loop serves both script types.
	dynamic archerScript = weapon;
	archerScript.archer = archer;
	archerScript.cutscene = cutscene;
	archerScript.cam = cam;
	archerScript.WaypointHolder = waypointHolder;
}

var config = new GameObject("LevelConfiguration").AddComponent<LevelConfiguration>();
config.mDinos = new[] { "tyrannosaurus", "stegosaurus", "velociraptor", "triceratops", "brachiosaurus", "spinosaurus" }.Select(Dinosaur).ToArray();
config.mDinoLocations = locations;
config.ctrl = touch;
config.controller = controller;
config.mCounterObj = counter;
config.waypoint = waypoint;

// These fields hold what Frame printed last, so that it prints only changes.
var seen = new HashSet<GameObject>();
var health = new Dictionary<Slider, float>();
string shownCounter = null, shownTimer = null;
int shownAds = 0;
bool cleared = false, frozen = false;

void Frame()
{
	Host.Frame();
	// HashSet.Add returns true only the first time, so each copy is announced once.
	foreach (var dino in GameObject.FindGameObjectsWithTag("Dinosaur").Where(seen.Add))
		Console.WriteLine($"dinosaur {dino.name} appears at {dino.transform.position}");
	// A destroyed copy is false as a bool and is skipped. A copy seen for the first time has no
	// entry yet, so its health is printed at once.
	foreach (var slider in seen.Where(d => d).Select(d => d.GetComponentInChildren<Slider>()))
		if (!health.TryGetValue(slider, out var last) || last != slider.value)
			Console.WriteLine($"{slider.transform.parent.gameObject.name} health {(health[slider] = slider.value):0.00}");
	// Both values start as null, so nothing is printed until a script writes the label.
	if (counterLabel.text != shownCounter)
		Console.WriteLine($"kills {shownCounter = counterLabel.text}");
	if (timer.TimerLable.text != shownTimer)
		Console.WriteLine($"timer {shownTimer = timer.TimerLable.text}");
	if (levelCleared.activeSelf && !cleared)
	{
		cleared = true;
		Console.WriteLine("level cleared");
	}
	if (AdMediator.adsShown != shownAds)
		Console.WriteLine($"ad shown ({shownAds = AdMediator.adsShown} so far)");
	if (Time.timeScale == 0 && !frozen)
	{
		frozen = true;
		Console.WriteLine("game frozen: timeScale 0");
	}
}

Frame();
// D1 shows that the arrow zone's GUI is disabled exactly when the level uses the spear, which
// gives the word printed first.
Console.WriteLine($"weapon: {(zones[0].disableGui ? "spear" : "bow")}; ArrowArcher {(controller.GetComponent<ArrowArcher>().enabled ? "on" : "off")}, SpearArcher {(controller.GetComponent<SpearArcher>().enabled ? "on" : "off")}");

// A pressed key counts for the next frame only, so the frame after it is the one that reacts.
Host.Press(KeyCode.B);
Frame();
Console.WriteLine($"bow cut-scene entered: archer {(archer.activeSelf ? "shown" : "hidden")}, WaypointHolder under {waypointHolder.transform.parent.gameObject.name} in {waypointHolder.transform.parent.parent.gameObject.name}");
// The hidden archer is skipped, because searches cover only active objects, and the prefab is
// outside the scene, so this finds the archer in the cut-scene copy.
var thrower = GameObject.FindGameObjectWithTag("Player");

for (int throws = 0; throws < 60 && !cleared; throws++)
{
	// A body lies for 3 seconds where it fell; the player waits until it is gone.
	while (seen.Any(d => d && d.tag != "Dinosaur"))
		Frame();
	// D7 shows that a replacement appears in the same frame in which the old one is retagged, so a
	// live target exists once the dead body is gone.
	var target = GameObject.FindGameObjectWithTag("Dinosaur");
	thrower.transform.LookAt(target.transform.position);
	// 55 frames of 0.02 s give 1.1 s, which is D4's 0.3 + 0.1 + 0.7 s from a throw until a new
	// missile is in the hand.
	Host.Press(KeyCode.A);
	for (int i = 0; i < 55; i++)
		Frame();
}
// 150 frames give 3 s, which covers the 2 s that D8 measures from clearing the level to the ad and
// the freeze.
for (int i = 0; i < 150; i++)
	Frame();
