/*
 * Plays through the conversations with Luti, the oil man, the snake man and store man, the vendor
 * and the cordman. Each test checks which camera is shown, which sounds play and which icons
 * appear. Sounds picks the "audio " lines out of a command log and drops that six-character
 * prefix, so "audio t1" becomes "t1" and the order of speech can be compared directly. Waits cover
 * each talk's length, and some tests set a field such as jub directly to reach a later stage of a
 * talk.
 */
using System.Linq;
using Xunit;

public class TalkTests : GameTest
{
	public TalkTests() => Play();

	static string[] Sounds(System.Collections.Generic.List<string> log) =>
		log.Where(line => line.StartsWith("audio ")).Select(line => line.Substring(6)).ToArray();

	[Fact]
	public void LutiTalksFirstThenGivesTheMoneyAfterThePump()
	{
		var first = Do("click LutiBody");
		Assert.True(Shown("camLuti"));
		Assert.False(Shown("camPlayer"));
		// Logs from later commands are appended to first, so the whole talk's sounds are checked
		// as one sequence.
		first.AddRange(Do("click LutiBody", "wait 5"));
		Assert.Equal(new[] { "t1", "l1", "t2" }, Sounds(first));
		Assert.True(Shown("camPlayer"));
		Assert.False(Shown("camLuti"));
		// Host.Find returns null here because icoSbeel is gone after the talk.
		Assert.Null(Host.Find("icoSbeel"));
		Assert.Equal(1, Of<scArrow1>().IseeLuti);
		Assert.False(Shown("mony"));

		// With jub at 1, the next click plays the money-giving talk, which starts with asTek.
		Of<scLuti>().jub = 1;
		var second = Do("click LutiBody", "wait 5");
		Assert.Equal(new[] { "asTek", "t3", "l2" }, Sounds(second));
		Assert.True(Shown("mony") && Shown("camPlayer"));
	}

	[Fact]
	public void OilManLetsTheCatBeTakenThenTradesItForOil()
	{
		// Clicking Cat during the talk gives nothing; the cat can be taken only after the 8 s talk
		// ends.
		Assert.Equal(new[] { "t7", "om1", "t8", "om2" }, Sounds(Do("click oilManBody", "click Cat", "wait 8")));
		Assert.False(Shown("icoCat"));
		Assert.True(Shown("camPlayer"));

		Do("click Cat");
		Assert.True(Shown("icoCat"));
		Assert.Equal(1, Of<scOilMan>().jub);

		Assert.Equal(new[] { "t9", "asTek", "om3", "t10" }, Sounds(Do("click oilManBody", "wait 5")));
		Assert.True(Shown("objCat") && Shown("HidrolicOil") && Shown("camPlayer"));
		Assert.Null(Host.Find("icoCat"));
		// The trade shows the cat and the oil in the world and marks the cat icon as used.
		Assert.Equal(1, Of<scMenuTool>().usedIcoCat);
	}

	[Fact]
	public void SnakeIsTrappedPlacedInTheStoreAndTheStoreManRunsOff()
	{
		Do("click storeManBody", "wait 5", "click snakeManBody", "wait 5");
		// Before Box161 is clicked, clicking StarOnTable leaves the snake man's jub at 0.
		Do("click StarOnTable");
		Assert.Equal(0, Of<scSnakeMan>().jub);
		Do("click Box161", "click StarOnTable", "wait 5");
		Assert.Equal(1, Of<scSnakeMan>().jub);
		Assert.False(Shown("icoGear"));

		// The trapped snake appears between 7.8 and 7.9 s after the talk starts.
		Do("click snakeManBody", "wait 7.8");
		Assert.False(Shown("snakeIsTrap"));
		Do("wait 0.1");
		Assert.True(Shown("snakeIsTrap") && Shown("camPlayer"));

		Do("click snakeIsTrap", "click PTUSnake", "press scMenuTool.UseIcoSnake");
		Assert.True(Shown("SnakeInStore") && Shown("camStoreManRun"));
		// Once the snake is placed, the store man must stand at pointToRun's x. He is removed
		// between 7 and 7.1 s later, along with the snake.
		Assert.Equal(Host.Find("pointToRun").transform.position.x, Host.Find("storeManBody").transform.position.x);
		Do("wait 7");
		Assert.NotNull(Host.Find("storeManBody"));
		Do("wait 0.1");
		Assert.Null(Host.Find("storeManBody"));
		Assert.Null(Host.Find("SnakeInStore"));
		Assert.True(Shown("camPlayer"));

		// With the store man gone, StarOnTable finally gives the gear.
		Do("click StarOnTable");
		Assert.True(Shown("icoGear"));
		Assert.False(Shown("StarOnTable"));
	}

	[Fact]
	public void VendorGivesTheFreeItemAfterTalkingAndSellsWithoutOverlap()
	{
		Do("click vendorBody", "click AnbeToGive");
		Assert.True(Shown("camVendor2"));
		Assert.False(Shown("icoAnbe"));
		Do("wait 2");
		Assert.True(Shown("camVendor"));
		Assert.False(Shown("camVendor2"));
		Do("wait 2");
		Assert.True(Shown("camPlayer"));
		Assert.False(Shown("camVendor"));
		Do("click AnbeToGive");
		Assert.True(Shown("icoAnbe"));

		// Two presses within 1.5 s play lm1 once, and at 2 s a new press plays it again, so sell
		// calls never overlap.
		Assert.Equal(new[] { "lm1" }, Sounds(Do("press scVendor.CallSellVoiceLM", "press scVendor.CallSellVoiceLM", "wait 1.5")));
		Assert.Equal(new[] { "lm1" }, Sounds(Do("wait 0.5", "press scVendor.CallSellVoiceLM")));
	}

	[Fact]
	public void CordmanTalksTheParrotIsCaughtAndTheBatteryGiven()
	{
		Do("click cageBody");
		Assert.False(Shown("icoCageMpty"));
		// The empty cage can be taken only after the 9 s cordman talk.
		Do("click CordLutyBody", "wait 9", "click cageBody");
		Assert.True(Shown("icoCageMpty") && Shown("camPlayer"));

		Do("click PTUCageMpty", "press scMenuTool.UseIcoCageMpty", "click PTUAnbe", "press scMenuTool.UseIcoAnbe");
		Assert.True(Shown("camParot"));
		Assert.False(Shown("camPlayer"));
		Do("press scEndCamParpt.endCamParotAnim");

		// The trap checker stays silent until scChekerFly has been walked through; after that, two
		// passes play t21 only once.
		Assert.Empty(Sounds(Do("walk scCheckerTrapParot")));
		Do("walk scChekerFly");
		Assert.True(Shown("parotInCageOnRoof"));
		Assert.False(Shown("parotRuner"));
		Assert.Equal(new[] { "t21" }, Sounds(Do("walk scCheckerTrapParot", "walk scCheckerTrapParot")));

		Do("click cageBody2");
		Assert.True(Shown("icoCageFull"));
		Assert.False(Shown("cageBody2") || Shown("parotInCageOnRoof"));

		// Clicking the battery during the cordman talk does not give it; the battery can be taken
		// only after the talk ends 5 s later.
		Do("click CordLutyBody", "click Battery");
		Assert.True(Shown("objParot") && Shown("cage"));
		Assert.False(Shown("icoCageFull") || Shown("icoBattery"));
		Do("wait 5", "click Battery");
		Assert.True(Shown("icoBattery") && Shown("camPlayer"));
	}
}
