using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Hunt : Scene
{
	[Theory]
	[InlineData("Level20", 1, true, "0/10")]
	[InlineData("Level04", 3, false, "0/5")]
	[InlineData("Menu", -1, false, "0/0")]
	public void D1_LevelSetUpFromTheLevelName(string level, int dino, bool spear, string counter)
	{
		Application.LoadLevel(level);
		Host.Frame();
		var touch = Go("ControlFreak", parts: typeof(TouchController));
		var spearZone = Go("SpearCutScene", parent: touch, parts: typeof(TouchZone)).GetComponent<TouchZone>();
		var arrowZone = Go("ArrowCutScene", parent: touch, parts: typeof(TouchZone)).GetComponent<TouchZone>();
		var controller = Go("controller", parts: new[] { typeof(ArrowArcher), typeof(SpearArcher) });
		var config = Go("LevelConfiguration").AddComponent<LevelConfiguration>();
		config.ctrl = touch.GetComponent<TouchController>();
		config.controller = controller;
		config.mDinos = Enumerable.Range(0, 6).Select(k => Host.Prefab(Go("dino" + k))).ToArray();
		config.mDinoLocations = new[] { Go("location0"), Go("location1") };
		config.mDinoLocations[1].transform.position = new Vector3(10, 0, 0);
		config.mCounterObj = Go("TextLabel", "TextLabel", parts: new[] { typeof(UILabel), typeof(CounterScript) });
		config.waypoint = Go("waypoint");
		Host.Frame();

		Assert.Equal(dino >= 0 ? 1 : 0, Enumerable.Range(0, 6).Count(k => GameObject.Find("dino" + k + "(Clone)") != null));
		var spawned = GameObject.Find("dino" + dino + "(Clone)");
		if (dino >= 0)
		{
			var raise = dino == 3 ? 3f : 0f;
			Assert.Contains(config.mDinoLocations, l => (l.transform.position + new Vector3(raise, raise, raise) - spawned.transform.position).magnitude < 0.01f);
			Assert.Equal(dino == 3 ? 2f : 0f, config.waypoint.transform.position.y);
		}
		Assert.Equal(spear, arrowZone.disableGui);
		Assert.Equal(dino >= 0 && !spear, spearZone.disableGui);
		Assert.Equal(dino < 0 || spear, controller.GetComponent<SpearArcher>().enabled);
		Assert.Equal(dino < 0 || !spear, controller.GetComponent<ArrowArcher>().enabled);
		Assert.Equal(counter, config.mCounterObj.GetComponent<UILabel>().text);
	}

	[Fact]
	public void D12_LookTurnsAndTiltsWithinTwentyDegreesAndBackAtOnce()
	{
		var view = Go("cam", parts: typeof(RotateScriptCS));
		var look = Go("look", parent: view, parts: typeof(mouseSpinCS)).GetComponent<mouseSpinCS>();
		look.enabled = false;
		Host.Frame(0.1f);
		Assert.True(look.enabled);
		Host.Axis("Mouse X", 1);
		Host.Frame(0.1f);
		Assert.Equal(8, look.transform.rotation.eulerAngles.y, 1);
		for (int i = 0; i < 20; i++)
		{
			Host.Axis("Mouse Y", 1);
			Host.Frame(0.1f);
		}
		Assert.Equal(340, look.transform.rotation.eulerAngles.x, 1);
		Host.Axis("Mouse Y", -1);
		Host.Frame(0.1f);
		Assert.Equal(345, look.transform.rotation.eulerAngles.x, 1);
		Assert.Equal(8, look.transform.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void D14_StealthTagsTheArcherAndStopstealthEndsIt()
	{
		var archer = Go("archer", "Player");
		archer.AddComponent<Stealth>().archer = archer;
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
		Host.Frame(0.48f);
		Assert.Equal("stealth", archer1.tag);
		Assert.Equal("00:09", timer.TimerLable.text);
		Run(1);
		Assert.Equal("00:08", timer.TimerLable.text);
		Assert.Equal("stealth", archer.tag);
		var stdout = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		Run(9);
		Console.SetOut(stdout);
		Assert.Equal("Player", archer1.tag);
		Assert.False(timer.gameObject.activeSelf);
		Assert.Equal("Player", archer.tag);
		Assert.DoesNotContain("no receiver", output.ToString());
	}
}
