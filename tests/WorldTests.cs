/*
 * Checks clicking by distance, doors, picking up items and using items from the tool menu, with
 * each test starting from Play. Fields on the game scripts are set directly to open each pickup's
 * gate. The tests then read counters such as existIcoX and usedIcoX from scMenuTool.
 */
using System;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	public WorldTests() => Play();

	[Fact]
	public void ClickNamesTheObjectInFrontWithinThreeUnits()
	{
		Assert.Contains("LutiBody", Do("click LutiBody"));
		// scClickAction.myclick holds the last clicked name, or "notxt" when nothing is hit.
		Assert.Equal("LutiBody", Of<scClickAction>().myclick);

		Transform player = Host.Find("camPlayer").transform;
		// Moving the camera straight back along its forward direction puts LutiBody out of reach
		// at 3.6 units and back in reach at 3.4 units, so the reach lies between the two.
		player.position = Host.Find("LutiBody").transform.position - player.forward * 3.6f;
		Assert.Equal("nothing to click here", Do("click")[0]);
		Assert.Equal("notxt", Of<scClickAction>().myclick);

		player.position = Host.Find("LutiBody").transform.position - player.forward * 3.4f;
		Do("click");
		Assert.Equal("LutiBody", Of<scClickAction>().myclick);
	}

	[Fact]
	public void DoorsOpenOnceAndTheBackyardNeedsThePin()
	{
		Assert.Contains("anim Dor1 anDor1", Do("click Box43"));
		// A second click on Box43 plays no door sound, so the door opens only once.
		Assert.DoesNotContain("audio asDor", Do("click Box43"));
		Assert.Contains("anim Dor anDorMachinRoom", Do("click DorMachinRoom"));

		// Without the pin from Sanjag, Box130 plays the lock sound and stays shut. The pin is used
		// up when it opens the door.
		var locked = Do("click Box130");
		Assert.Contains("audio asDorLock", locked);
		Assert.DoesNotContain("anim Dor anDorBackyard", locked);
		Do("click Sanjag");
		var open = Do("click Box130");
		Assert.Contains("anim Dor anDorBackyard", open);
		Assert.DoesNotContain("audio asDorLock", open);
		Assert.False(Shown("icoPin"));
		Assert.Equal(1, Of<scMenuTool>().usedIcoPin);

		// Opening the gear box with Box161 also sets the store man's jub to 1.
		Assert.Contains("anim Dor anGearBox", Do("click Box161"));
		Assert.Equal(1, Of<scStoreMan>().jub);
	}

	[Fact]
	public void PickupsGiveTheirIconOnlyWhenAllowed()
	{
		// Clicks the target while its gate is closed and expects no icon. It then runs allow to
		// open the gate, clicks again, and expects the icon with its exist counter at 1.
		void Allowed(string target, string icon, Func<int> held, Action allow)
		{
			Do("click " + target);
			Assert.False(Shown(icon));
			allow();
			Do("click " + target);
			Assert.True(Shown(icon));
			Assert.Equal(1, held());
		}
		scMenuTool menu = Of<scMenuTool>();
		Allowed("mony", "icoMony", () => menu.existIcoMony, () => Host.Find("mony").SetActive(true));
		Allowed("HidrolicOil", "icoOil", () => menu.existIcoOil, () => Host.Find("HidrolicOil").SetActive(true));
		Allowed("Cat", "icoCat", () => menu.existIcoCat, () => Of<scCat>().canTek = 1);
		Allowed("StarOnTable", "icoGear", () => menu.existIcoGear, () => Of<scTekGear>().canDoo = 1);
		Allowed("AnbeToGive", "icoAnbe", () => menu.existIcoAnbe, () => Of<scTekAnbe>().finishTalk = 1);
		Allowed("snakeIsTrap", "icoSnake", () => menu.existIcoSnake, () => Host.Find("snakeIsTrap").SetActive(true));
		// The battery's gate is opened by setting jub to 1 and endTalkOnce3 to 0 together, in one
		// tuple assignment.
		Allowed("Battery", "icoBattery", () => menu.existIcoBattery, () => (Of<scLutiCord>().jub, Of<scLutiCord>().endTalkOnce3) = (1, 0));
		Allowed("cageBody", "icoCageMpty", () => menu.existIcoCageMpty, () => Of<scLutiCord>().endTalkOnce2 = 0);
		// cageBody2 starts hidden and must be shown before it can be clicked.
		Host.Find("cageBody2").SetActive(true);
		Allowed("cageBody2", "icoCageFull", () => menu.existIcoCageFull, () => Of<scChekerFly>().parotFly = 1);
		Do("click Sanjag");
		Assert.True(Shown("icoPin"));

		foreach (string taken in new[] { "mony", "HidrolicOil", "Cat", "StarOnTable", "snakeIsTrap", "Battery", "cageBody", "cageBody2", "Sanjag" })
			Assert.False(Shown(taken));
		Assert.True(Shown("arrow2"));
		// AnbeToGive is hidden by turning off its renderer, while the other pickups are checked as
		// not shown.
		Assert.False(Host.Find("AnbeToGive").GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void AnItemIsUsedOnlyFromTheMenuOpenedAtItsSpot()
	{
		scMenuTool menu = Of<scMenuTool>();
		// Clicking a PTU spot opens the tool menu and hides screenTool.
		Do("click PTUOil");
		Assert.True(Shown("ToolMenu"));
		Assert.False(Shown("screenTool"));

		// An item meant for another spot only shows its hint text and changes nothing.
		Do("press scMenuTool.UseIcoGear");
		Assert.True(Shown("txtGear") && Shown("ToolMenu"));
		Assert.Equal(0, Of<scMachinBtn>().hasGear);

		Assert.Contains("anim OileAmper anOilAmper", Do("press scMenuTool.UseIcoOil"));
		Assert.Equal((1, 1), (Of<scMachinBtn>().hasOil, menu.usedIcoOil));
		Assert.False(Shown("ToolMenu") || Shown("txtOil") || Shown("PTUOil"));
		Assert.True(Shown("screenTool"));

		// When the menu is opened through scMenu.OpenToolMenu, away from any spot, the snake only
		// shows its hint and is not placed.
		Do("press scMenu.OpenToolMenu", "press scMenuTool.UseIcoSnake");
		Assert.True(Shown("ToolMenu") && Shown("txtSnake"));
		Assert.False(Shown("screenTool") || Shown("SnakeInStore"));
	}
}
