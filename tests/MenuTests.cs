/*
 * Drives the menus, banner ads, paywall and input handling through the GameTest helpers: Do runs
 * text commands and returns the lines they log, Shown checks whether a named object is visible,
 * and Of fetches a component so its fields can be read or set. Tests that call Play start in the
 * game view, while the others start on the main menu, which is why the banner and help tests skip
 * it. Timed behaviour is checked by waiting just short of each delay and then just past it.
 */
using System.Linq;
using MyketPlugin;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuPauseAndSubmenusOpenAndClose()
	{
		Play();
		Assert.True(Shown("playerFPS") && Shown("cure") && Shown("cf2Panel") && Shown("btnPause"));
		Assert.False(Shown("camMenu") || Shown("mainMenu"));

		Do("press scMainMenu.btnPausedGame");
		Assert.True(Shown("PauseMenu"));
		Assert.False(Shown("btnPause"));
		Do("press scMainMenu.btnSettingInPause", "press scMainMenu.btnBackFromSetting", "press scMainMenu.btnContinueAfterPause");
		Assert.False(Shown("PauseMenu") || Shown("settingMenu"));
		Assert.True(Shown("btnPause"));

		Do("press scMainMenu.btnPausedGame", "press scMainMenu.btnExitToMainMenu");
		Assert.True(Shown("mainMenu") && Shown("camMenu"));
		Assert.False(Shown("PauseMenu") || Shown("cf2Panel") || Shown("playerFPS") || Shown("cure"));

		// Each submenu follows one naming pattern: button btnX opens XMenu and btnBackFromX closes
		// it, so a menu added here needs all three names to exist.
		foreach (string menu in new[] { "Setting", "Reset", "About", "Store", "Tutorial" })
		{
			Do("press scMainMenu.btn" + menu);
			Assert.True(Shown(menu + "Menu"));
			Do("press scMainMenu.btnBackFrom" + menu);
			Assert.False(Shown(menu + "Menu"));
		}
		Assert.Contains("quit", Do("press scMainMenu.btnExitOfGame"));
	}

	[Fact]
	public void AboutLinksOpenTheirPages()
	{
		// Public methods starting with capital "Btn" are the link handlers, kept apart from the
		// lowercase btn buttons. Each must log exactly one line, or Single throws.
		string[] links = typeof(scMainMenu).GetMethods().Where(method => method.Name.StartsWith("Btn"))
			.Select(method => Do("press scMainMenu." + method.Name).Single()).ToArray();

		// Nine different lines means nine handlers, each opening a page of its own.
		Assert.Equal(9, links.Distinct().Count());
		Assert.All(links, line => Assert.StartsWith("url http", line));
	}

	[Fact]
	public void OneBannerShowsAndAnotherIsPickedEverySixSeconds()
	{
		int Banners() => Enumerable.Range(1, 5).Count(i => Shown("Ad" + i));
		Assert.Equal(1, Banners());
		Assert.True(Shown("Ad" + Of<scMainMenu>().adSelect));

		// Forcing adSelect to 0 makes the change visible: at 5.9 s it is untouched, and by 6.0 s a
		// banner number from 1 to 5 has been picked.
		Of<scMainMenu>().adSelect = 0;
		Do("wait 5.9");
		Assert.Equal(0, Of<scMainMenu>().adSelect);
		Do("wait 0.1");
		Assert.InRange(Of<scMainMenu>().adSelect, 1, 5);
		Assert.Equal(1, Banners());

		// Closing hides the whole banner block only until the player leaves the About menu, which
		// shows it again.
		Do("press scMainMenu.btnCloseAd");
		Assert.False(Shown("allAd"));
		Do("press scMainMenu.btnAbout", "press scMainMenu.btnBackFromAbout");
		Assert.True(Shown("allAd"));
	}

	[Fact]
	public void HelpWalkthroughOpensOnlyOnceBought()
	{
		Do("press scMainMenu.btnHelpWalk");
		Assert.False(Shown("HelpWalkMenu"));

		// With ActiveHelp at 1, the same button that did nothing now opens the walkthrough.
		Of<Pay>().ActiveHelp = 1;
		Do("press scMainMenu.btnHelpWalk");
		Assert.True(Shown("HelpWalkMenu"));
		Do("press scMainMenu.btnBackFromHelpWalk");
		Assert.False(Shown("HelpWalkMenu"));
	}

	[Fact]
	public void PaywallStopsTheWalkUntilTheGameIsBought()
	{
		Play();
		Host.Find("arrow2").SetActive(true);
		Do("wait 1");
		Assert.True(Shown("buyWall"));
		Assert.Equal(new[] { "buyWall is in the way" }, Do("walk arrow2"));
		// The camera must stop within 1.1 units of the wall instead of reaching arrow2.
		Assert.True(Vector3.Distance(Host.Find("camPlayer").transform.position, Host.Find("buyWall").transform.position) < 1.1f);

		Do("press Pay.payment 0");
		// SuccessPayment is called directly after the payment press, and the wall is gone 0.1 s
		// later.
		Of<Pay>().SuccessPayment(new MyketPurchase());
		Do("wait 0.1");
		Assert.False(Shown("buyWall"));
	}

	[Fact]
	public void BKeyCountsUp()
	{
		// nom starts at 1, so two B presses leave 3.
		Assert.Equal(new[] { "test.nom = 1" }, Do("get test.nom"));
		Do("key B", "key B");
		Assert.Equal(3, Of<test>().nom);
	}

	[Fact]
	public void ScreenStaysOn()
	{
		// Zeroing sleepTimeout shows that the game sets it back to NeverSleep within 0.1 s, not
		// only at start.
		Screen.sleepTimeout = 0;
		Do("wait 0.1");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void UnknownNamesAndHiddenControlsAreSaid()
	{
		// Clicking before Play is refused because the on-screen controls are still hidden.
		Assert.Equal(new[] { "the on-screen controls are hidden" }, Do("click LutiBody"));
		Play();
		Assert.Equal(new[] { "no object Nowhere" }, Do("walk Nowhere"));
		Assert.Equal(new[] { "no button scMainMenu.btnFly" }, Do("press scMainMenu.btnFly"));
		// A command given two names reports each missing one on its own line.
		Assert.Equal(new[] { "no object Nowhere", "no field test.count" }, Do("get Nowhere test.count"));
		Assert.Equal(new[] { "no key Q" }, Do("key Q"));
		// A missing or non-numeric argument is reported as "no number", followed by the word that
		// was given.
		Assert.Equal(new[] { "no number", "no number soon", "no number first" },
			Do("wait", "wait soon", "press Pay.payment first"));
	}
}
