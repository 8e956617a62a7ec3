/*
 * Each frame, hides ScreenTool while ToolMenu is active, and shows SubPanelAuto exactly when
 * PlayerCam is inactive.
 */
using UnityEngine;

public class scCamLockToolMenu : MonoBehaviour {
	public GameObject ScreenTool;
	public GameObject ToolMenu;
	public GameObject PlayerCam;
	public GameObject SubPanelAuto;


	void Update () 
	{
		if  (ToolMenu.activeSelf)
			{
				ScreenTool.SetActive(false);
			}

		if  (!PlayerCam.activeSelf)
			{
				SubPanelAuto.SetActive(true);
			}
		else
			{
				SubPanelAuto.SetActive(false);
			}
	}
}
