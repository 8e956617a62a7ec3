/*
 * Keeps the device screen from sleeping during play and opens the tool menu on request.
 */
using UnityEngine;

public class scMenu : MonoBehaviour {

	public GameObject ToolMenu;

	// Use this for initialization
	void Start () {

		Screen.sleepTimeout = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	

	// toolMenu

	public void OpenToolMenu(){

		ToolMenu.SetActive (true);

	}
}
