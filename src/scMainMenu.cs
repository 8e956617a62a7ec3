/*
 * Drives the menu and pause screens by toggling panel objects, starts and leaves play by swapping
 * the menu camera for the player object, and routes save and reset to Asave. It reads the purchase
 * flags on Pay to unlock the help and store buttons, opens fixed external pages, and shows one of
 * five ad panels, drawn again every 6 seconds because AdRnd and AdTimer start each other. Most
 * back buttons also bring the ad group back.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class scMainMenu : MonoBehaviour {
	
	public Pay _InAppStore;
	public GameObject cure;
	public GameObject playerFPS;

	public GameObject camMenu;

	public GameObject StoreMenu;
	public GameObject mainMenu;
	public GameObject cf2Panel;
	public GameObject settingMenu;
	public GameObject ResetMenu;
	public GameObject AboutMenu;
	public GameObject PauseMenu;
	public GameObject TutorialMenu;
	public GameObject BuySuccesMenu;
	public GameObject HelpWalkMenu;

	public GameObject btnPause;
	public GameObject txtSaved;
	public GameObject txtResetedd;
	public GameObject btnResetedd;

	public GameObject btnBuyFullGame;
	public GameObject btnBuyHelpGame;
	public GameObject btnHelpGame;

	public GameObject txtGameIsActive;

	public GameObject txtLoading;

	public GameObject allAd;

	public GameObject Ad1;
	public GameObject Ad2;
	public GameObject Ad3;
	public GameObject Ad4;
	public GameObject Ad5;

	public GameObject txtByFiled;

	public int adSelect;

	public Asave _Asave;




	void Awake(){
		
		
		AdRnd ();
		StartCoroutine (AdTimer ());

	}
	
	void Update () {

	}
	
	/// <summary>
	/// The menu camera goes off as the player object comes on, so only one view is active;
	/// btnExitToMainMenu reverses most of these toggles.
	/// </summary>
	public void btnStartGame(){
		
		cure.SetActive(true);
		playerFPS.SetActive (true);


		camMenu.SetActive (false);

		mainMenu.SetActive (false);
		cf2Panel.SetActive(true);
		btnPause.SetActive(true);
	}
	
	public void btnSetting(){
		settingMenu.SetActive(true);
	}
	
	public void btnReset(){
		
		ResetMenu.SetActive(true);
		
	}
	
	public void btnAbout(){
		AboutMenu.SetActive(true);
	}
	
	public void btnStore(){
		
		StoreMenu.SetActive(true);
		
	}
	public void btnExitOfGame(){
		
		
		
		Application.Quit();
		
	}
	
	public void btnBackFromSetting(){
		settingMenu.SetActive(false);
		allAd.SetActive (true);
	}
	
	public void btnBackFromAbout(){
		AboutMenu.SetActive(false);
		allAd.SetActive (true);
	}
	
	public void btnBackFromStore(){
		StoreMenu.SetActive(false);
		allAd.SetActive (true);
	}
	
	public void btnBackFromHelpWalk(){
		
		HelpWalkMenu.SetActive (false);
	}
	
	public void btnBackFromTutorial(){
		
		TutorialMenu.SetActive(false);
		allAd.SetActive (true);
	}
	
	
	public void btnTutorial(){
		
		TutorialMenu.SetActive(true);
	}
	
	public void btnHelpWalk(){
		
		// The help menu opens only when the help purchase flag on Pay is 1.
		if (_InAppStore.ActiveHelp == 1) {
			
			HelpWalkMenu.SetActive (true);
		}
	}
	
	public void btnPausedGame(){
		btnPause.SetActive(false);
		PauseMenu.SetActive(true);
		allAd.SetActive (true);
	}
	
	public void btnContinueAfterPause(){
		
		btnPause.SetActive(true);
		PauseMenu.SetActive(false);
		
	}
	
	/// <summary>
	/// Timer hides the saved text after one second and also closes the pause menu, returning
	/// straight to play.
	/// </summary>
	public void btnSave(){
		
		_Asave.Save_data();
		txtSaved.SetActive(true);
		
		StartCoroutine (Timer ());
	}
	
	public void btnSettingInPause(){
		
		settingMenu.SetActive(true);
	}
	
	public void btnBackFromReset(){
		txtResetedd.SetActive(false);
		btnResetedd.SetActive(true);
		
		ResetMenu.SetActive(false);
		allAd.SetActive (true);
		
	}
	
	public void btnDooResetGame(){
		// Stored data is deleted first, then the scene at build index 1 is loaded fresh.
		_Asave.delete_data();
		txtLoading.SetActive(true);
		
		SceneManager.LoadScene(1);
		
	}
	
	public void btnExitToMainMenu(){
		PauseMenu.SetActive(false);
		cure.SetActive(false);
		playerFPS.SetActive(false);
		camMenu.SetActive(true);
		
		mainMenu.SetActive(true);
		cf2Panel.SetActive(false);
		
		allAd.SetActive (true);
	}
	
	IEnumerator Timer() {
		
		yield return new WaitForSeconds(1);
		
		txtSaved.SetActive(false);
		btnPause.SetActive(true);
		PauseMenu.SetActive(false);
	}
	
	
	public void btnBuyIsSuccesfull(){
		BuySuccesMenu.SetActive (false);
	}
	
	/// <summary>
	/// Each purchase flag separately swaps its buy button for the active text or the help button; a
	/// flag of 0 leaves those buttons as they are.
	/// </summary>
	public void CheckStoreBTNsForRefesh(){
		if (_InAppStore.ActiveGame == 1) {
			btnBuyFullGame.SetActive (false);
			txtGameIsActive.SetActive (true);
		}
		if (_InAppStore.ActiveHelp == 1) {
			btnBuyHelpGame.SetActive (false);
			btnHelpGame.SetActive (true);
		}
	}	
	
	/////////////////About
	
	public void BtnMyWeb(){ 
		
		// Each About button opens its fixed link through Application.OpenURL.
		Application.OpenURL ("http://studio.example");
	}
	
	public void BtnLutiabad5(){
		
		Application.OpenURL ("https://myket.ir/app/com.examplestudio.lutiabad5");
	}
	public void BtnMakerVideo(){		
		
		Application.OpenURL ("https://www.aparat.com/v/qoYk0");
		
	}
	
	public void BtnVote(){
		
		Application.OpenURL ("https://myket.ir/app/com.examplestudio.lutiabad4");
	}
	
	public void BtnLinkMoc(){
		
		Application.OpenURL ("https://myket.ir/app/com.examplestudio.medalofcourage");
	}
	
	public void BtnLinkNFHM(){
		
		Application.OpenURL ("https://myket.ir/app/com.examplestudio.nfhm");
	}
	
	public void BtnLinkLTA3(){
		
		Application.OpenURL ("https://myket.ir/app/com.examplestudio.lutiabad3");
	}
	
	public void BtnLinkGranny(){
		
		Application.OpenURL ("https://myket.ir/app/com.examplestudio.grannydh");
	}
	
	public void BtnLinkSuti(){
		
		Application.OpenURL ("https://myket.ir/app/com.exampledev.sutiabad");
	}
	
	
	
	
	
	//Ad
	
	public void btnCloseAd(){
		// Hides the whole ad group; the back buttons above turn it on again.
		allAd.SetActive (false);
	}
	
	
	/// <summary>
	/// Waits 6 seconds, then draws again; AdRnd restarts this, so the ads keep rotating while this
	/// object is active.
	/// </summary>
	IEnumerator AdTimer() {
		
		
		yield return new WaitForSeconds(6);
		AdRnd ();
	}
	
	/// <summary>
	/// Hides txtByFiled after 4 seconds; it is public and nothing in this class starts it.
	/// </summary>
	public IEnumerator txtbyfiledTimer() {
		
		
		yield return new WaitForSeconds(4);
		txtByFiled.SetActive(false);
	}
	
	
	void AdRnd(){
		
		// The int Random.Range leaves out 6, so adSelect runs from 1 to 5; a draw of 3 leaves only
		// Ad3 shown.
		adSelect = UnityEngine.Random.Range (1, 6);
		
		// Clearing all five first means only the drawn ad stays visible.
		Ad1.SetActive (false);
		Ad2.SetActive (false);
		Ad3.SetActive (false);
		Ad4.SetActive (false);
		Ad5.SetActive (false);
		
		
		if (adSelect == 1) {
			Ad1.SetActive (true);
		}
		if (adSelect == 2) {
			Ad2.SetActive (true);
		}
		if (adSelect == 3) {
			Ad3.SetActive (true);
		}
		if (adSelect == 4) {
			Ad4.SetActive (true);
		}
		if (adSelect == 5) {
			Ad5.SetActive (true);
		}
		
		if (adSelect != 1 && adSelect != 2 && adSelect != 3 && adSelect != 4 && adSelect != 5) {
			Ad1.SetActive (true);
		}
		
		StartCoroutine (AdTimer ());
	}
	
}
