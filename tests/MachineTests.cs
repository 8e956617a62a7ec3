/*
 * Checks the pump room through the host's commands. The pump needs oil, battery and gear before it
 * runs. The camWater and camParot cutscenes hide the player's camera and hand it back. The machine
 * plays one chatter clip at a time and goes silent beyond five units.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MachineTests : GameTest
{
	/// <summary>
	/// Each test begins from the main menu's start button, after the base constructor has loaded
	/// scene 0.
	/// </summary>
	public MachineTests() => Play();

	[Fact]
	public void PumpRunsOnlyWithOilBatteryAndGear()
	{
		scMachinBtn pump = Of<scMachinBtn>();
		pump.hasOil = pump.hasBattery = 1;
		Assert.Equal(new[] { "machinBtn", "audio asturn" }, Do("click machinBtn"));
		Assert.False(Shown("Water"));

		pump.hasGear = 1;
		var run = Do("click machinBtn");
		Assert.Contains("anim machinBtn anMachinBtn", run);
		Assert.Contains("anim scGearBox anGearBox0", run);
		Assert.Contains("particles waterJump", run);
		Assert.Contains("anim camWater anCamWater", run);
		Assert.True(Shown("Water") && Shown("camWater"));
		Assert.Equal(1, Of<scLuti>().jub);
		// Once the water cutscene ends, another click does not start the water again.
		Assert.DoesNotContain("particles waterJump", Do("press scEndCamWaterAction.endCamwaterAnim", "click machinBtn"));
	}

	[Fact]
	public void CutsceneCamerasHandBackToThePlayer()
	{
		scMachinBtn pump = Of<scMachinBtn>();
		pump.hasOil = pump.hasBattery = pump.hasGear = 1;
		Do("click machinBtn");
		Assert.True(Shown("camWater") && Shown("SubPanelAuto"));
		Assert.False(Shown("camPlayer") || Shown("cure") || Shown("screenTool"));
		Do("press scEndCamWaterAction.endCamwaterAnim");
		Assert.True(Shown("camPlayer") && Shown("cure") && Shown("screenTool"));
		Assert.False(Shown("camWater") || Shown("SubPanelAuto"));

		Host.Find("AnbeUsing").SetActive(true);
		Host.Find("cageBody2").SetActive(true);
		Assert.Contains("anim camParot camParot", Do("wait 0.1", "wait 0.1"));
		Assert.True(Shown("camParot") && Shown("SubPanelAuto"));
		Assert.False(Shown("cure"));
		Do("press scEndCamParpt.endCamParotAnim");
		Assert.True(Shown("camPlayer") && Shown("cure"));
		Assert.False(Shown("camParot") || Shown("SubPanelAuto"));

		Do("click vendorBody", "press scEndCamParpt.endCamParotAnim");
		Assert.True(Shown("camPlayer"));
		Assert.False(Shown("camVendor2"));
	}

	[Fact]
	public void MachineChattersOneClipAtATimeAndStopsBeyondFiveUnits()
	{
		// The eighteen chatter sources each carry the host's 2 s silent clip, so one plays for 20
		// frames after Play.
		AudioSource[] clips = Enumerable.Range(1, 18).Select(i => Host.Find("asKl" + i).GetComponent<AudioSource>()).ToArray();
		var first = Do("click machinKL");
		Assert.Equal(new[] { "audio asClick", "audio asKl" + Of<scMachinKL>().asKlam }, first.Skip(1));
		Assert.Single(clips, clip => clip.isPlaying);
		Assert.Equal(new[] { "machinKL" }, Do("click machinKL"));

		Transform player = Host.Find("camPlayer").transform;
		// The click's walk left camPlayer facing machinKL, so these offsets fall 0.1 on either
		// side of five units, and each wait of 0.1 ends well before the 2 s clip does.
		player.position = Host.Find("machinKL").transform.position - player.forward * 4.9f;
		Do("wait 0.1");
		Assert.Single(clips, clip => clip.isPlaying);
		player.position = Host.Find("machinKL").transform.position - player.forward * 5.1f;
		Do("wait 0.1");
		Assert.DoesNotContain(clips, clip => clip.isPlaying);
	}
}
