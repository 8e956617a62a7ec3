/*
 * Switches between the player camera and a set of scene cameras by toggling GameObjects. Only
 * SetCamPlayer turns every other camera off. Each of the other setters turns off just camPlayer
 * and screenTool, so moving from one scene camera to another should pass through SetCamPlayer, or
 * both stay active. scCamParot calls SetCamParot.
 */
using UnityEngine;

public class scCamManager : MonoBehaviour {
	public GameObject camPlayer;
	 public GameObject camLuti;
	 public GameObject screenTool;
	 public GameObject camStoreMan;
	 public GameObject camStoreManRun;
	 public GameObject camCordMan;
	 public GameObject camOilMan;
	 public GameObject camSnakeMan;
	 public GameObject camWater;
	 public GameObject camParot;
	 public GameObject camVendor;
	 public GameObject camVendor2;
	
	/// <summary>
	/// Restores the player view and the screen tool, and is the one reset point for all ten other
	/// cameras.
	/// </summary>
	public void SetCamPlayer()
	{
				camPlayer.SetActive(true); 
				screenTool.SetActive(true); 

				camLuti.SetActive(false);
				camStoreMan.SetActive(false);
				camStoreManRun.SetActive(false);
				camCordMan.SetActive(false);
				camOilMan.SetActive(false);
				camSnakeMan.SetActive(false);
				camWater.SetActive(false);
				camParot.SetActive(false);
				camVendor.SetActive(false);
				camVendor2.SetActive(false);
	}

    public void SetCamLuti()
	{
				camPlayer.SetActive(false);
				camLuti.SetActive(true); 
				screenTool.SetActive(false); 
	}

    public void SetCamStoreMan()
	{
				camPlayer.SetActive(false);
				camStoreMan.SetActive(true);
				screenTool.SetActive(false); 
	}

	public void SetCamStoreManRun()
	{
				camPlayer.SetActive(false);
				camStoreManRun.SetActive(true);
				screenTool.SetActive(false); 
	}

	public void SetCamCordMan()
	{
				camPlayer.SetActive(false);
				camCordMan.SetActive(true);
				screenTool.SetActive(false); 
	}

	 public void SetCamOilMan()
	{
				camPlayer.SetActive(false);
				camOilMan.SetActive(true);
				screenTool.SetActive(false); 
	}

	 public void SetCamSnakeMan()
	{
				camPlayer.SetActive(false);
				camSnakeMan.SetActive(true);
				screenTool.SetActive(false); 
	}

	  public void SetCamWater()
	{
				camPlayer.SetActive(false);
				camWater.SetActive(true);
				screenTool.SetActive(false); 
	}

	 public void SetCamParot()
	{
				camPlayer.SetActive(false);
				camParot.SetActive(true);
				screenTool.SetActive(false); 
	}

	 /// <summary>
	 /// Also turns camVendor2 off, but SetCamVendor2 does not turn camVendor off.
	 /// </summary>
	 public void SetCamVendor()
	{
				camPlayer.SetActive(false);
				camVendor.SetActive(true);
				camVendor2.SetActive(false);
				screenTool.SetActive(false); 
	}

	public void SetCamVendor2()
	{
				camPlayer.SetActive(false);
				camVendor2.SetActive(true);
				screenTool.SetActive(false); 
	}
}
