/*
 * Plays through to the end: a walk past the paid wall loads scene 2, whose credits run on timed
 * waits and then return to scene 0.
 */
using System.IO;
using System.Linq;
using MyketPlugin;
using UnityEngine;
using Xunit;

public class EndTests : GameTest
{
	[Fact]
	public void WalkingPastThePaidWallWithTheMoneyEndsTheGame()
	{
		Play();
		Of<Asave>().Save_data();
		Do("press Pay.payment 0");
		Of<Pay>().SuccessPayment(new MyketPurchase());
		Of<scLuti>().jub = 1;
		Do("click LutiBody", "wait 5", "click mony");

		Assert.Equal(new[] { "ok", "scene 2" }, Do("walk arrow2"));
		Assert.Empty(Directory.GetFiles(Application.persistentDataPath));
		Assert.NotNull(Host.Find("panel1"));
	}

	[Fact]
	public void CreditsRollThenGoBackToTheGame()
	{
		// Scene 2 holds scBackFromEndScene and only the objects its fields name.
		Engine.LoadScene(2);
		Do("wait 6");
		Assert.True(Shown("panel1"));
		Assert.False(Shown("backBtn") || Shown("txtLoading") || Shown("img1"));
		Assert.Contains("audio endTitr", Do("wait 0.1"));
		Assert.False(Shown("panel1"));
		Assert.NotEqual(Shown("nos1"), Shown("nos2"));

		Do("wait 2");
		Assert.True(Shown("img1"));
		Do("wait 8");
		Assert.True(Shown("img2"));
		Assert.False(Shown("img1"));
		// From the load this makes 341 frames, the first with backBtn shown.
		Do("wait 17.9");
		Assert.False(Shown("backBtn"));
		Do("wait 0.1");
		Assert.True(Shown("backBtn"));

		Do("wait 81.9");
		Assert.NotNull(Host.Find("panel1"));
		// After 1161 frames in all, scene 0 loads at the end of that frame.
		Assert.Equal(new[] { "scene 0" }, Do("wait 0.1").Where(line => line.StartsWith("scene")));

		Engine.LoadScene(2);
		// SceneManager defers the load to the end of the frame that Run steps, so "scene 0" is
		// logged last.
		Assert.Equal("scene 0", Do("press scBackFromEndScene.BtnLoadScene").Last());
	}
}
