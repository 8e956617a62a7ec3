/*
 * Checks the store, saving, loading a save at scene start, and resetting. Each test starts from
 * Play in the constructor, which xUnit runs afresh for every test. Engine.LoadScene(0) reloads the
 * scene so the tests can see what was kept across the reload.
 */
using System.IO;
using LaarafAmine;
using MyketPlugin;
using UnityEngine;
using Xunit;

public class SaveLoadTests : GameTest
{
	public SaveLoadTests() => Play();

	[Fact]
	public void StoreAnswersUnpaidAndOnlyAPaidPurchaseUnlocks()
	{
		// Pressing payment 0 without a success callback leaves ActiveGame at 0 and shows
		// txtByFiled until some point between 3.8 and 3.9 s.
		Do("press scMainMenu.btnStore", "press Pay.payment 0");
		Assert.True(Shown("txtByFiled"));
		Assert.Equal(0, Of<Pay>().ActiveGame);
		Do("wait 3.8");
		Assert.True(Shown("txtByFiled"));
		Do("wait 0.1");
		Assert.False(Shown("txtByFiled"));

		Do("press Pay.payment 1");
		Of<Pay>().SuccessPayment(new MyketPurchase());
		Assert.True(Shown("BuySuccesMenu") && Shown("btnHelpGame"));
		Assert.False(Shown("btnBuyHelpGame"));
		Do("press scMainMenu.btnBuyIsSuccesfull");
		Assert.False(Shown("BuySuccesMenu"));

		Engine.LoadScene(0);
		// After the reload ActiveHelp is 1 while ActiveGame stays 0, so the full-game buy button
		// is still offered.
		Assert.Equal((0, 1), (Of<Pay>().ActiveGame, Of<Pay>().ActiveHelp));
		Assert.True(Shown("btnHelpGame") && Shown("btnBuyFullGame"));
		Assert.False(Shown("btnBuyHelpGame") || Shown("txtGameIsActive"));
	}

	[Fact]
	public void SaveWritesTheGameThenClosesThePause()
	{
		Do("click Sanjag", "press scMainMenu.btnPausedGame", "press scMainMenu.btnSave");
		var save = new config();
		Assert.True(save.load());
		// The saved list has 121 entries, and clicking Sanjag must set entry 85 to 1.
		Assert.Equal(121, save.GetData.int_data.Count);
		Assert.Equal(1, save.GetData.int_data[85]);
		Assert.True(Shown("txtSaved") && Shown("PauseMenu"));

		// The saved message and the pause menu go away between 0.8 and 0.9 s, and then play
		// resumes.
		Do("wait 0.8");
		Assert.True(Shown("txtSaved"));
		Do("wait 0.1");
		Assert.False(Shown("txtSaved") || Shown("PauseMenu"));
		Assert.True(Shown("btnPause"));
	}

	[Fact]
	public void StartingWithASaveRestoresTheWorld()
	{
		Do("click Sanjag", "click Box130", "click oilManBody", "wait 8", "click Cat", "press scMainMenu.btnSave");

		Engine.LoadScene(0);
		// The backyard door animation plays within 0.1 s of the reload, so the saved door state is
		// replayed.
		Assert.Contains("anim Dor anDorBackyard", Do("wait 0.1"));
		Assert.Equal(1, Of<scOilMan>().jub);
		Assert.Equal(1, Of<scDorBackyard>().havePin);
		Assert.False(Shown("Cat"));
		// icoCat comes back between 1.0 and 1.1 s after the reload, while the used pin and the
		// taken Sanjag stay gone.
		Do("wait 0.9");
		Assert.False(Shown("icoCat"));
		Do("wait 0.1");
		Assert.True(Shown("icoCat"));
		Assert.False(Shown("icoPin") || Shown("Sanjag"));
	}

	[Fact]
	public void ResetDeletesTheSaveAndStartsFresh()
	{
		Do("click Sanjag", "press scMainMenu.btnSave", "press scMainMenu.btnReset");

		// The reset first logs scene 1 and deletes every save file, then loads scene 0 0.1 s
		// later. By 1.2 s the pin and Sanjag are back in their fresh state.
		Assert.Equal(new[] { "scene 1" }, Do("press scMainMenu.btnDooResetGame"));
		Assert.Empty(Directory.GetFiles(Application.persistentDataPath));
		Assert.Equal(new[] { "scene 0" }, Do("wait 0.1"));
		Do("wait 1.1");
		Assert.Equal(0, Of<scMenuTool>().existIcoPin);
		Assert.True(Shown("Sanjag") && Shown("mainMenu"));
		Assert.False(Shown("icoPin"));
	}
}
