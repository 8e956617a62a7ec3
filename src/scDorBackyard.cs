/*
 * Opens the backyard door on a Box130 click when havePin is 1, using up the pin icon; without the
 * pin the same click only plays the lock sound.
 */
using UnityEngine;

public class scDorBackyard : MonoBehaviour {

	public scClickAction _Panel;

	public int havePin;

	public int open;
	public int once = 1;
	public GameObject Dor;

	public GameObject IcoPin;

	public AudioSource asDor2;
	public AudioSource asDorLock;
	public scMenuTool _scMenuTool;

	public void OpenDorBackyard(){

		if (_Panel.myclick == "Box130" && once == 1 && havePin == 1) {
			once = 0;
			open = 1;

			Dor.GetComponent<Animator> ().Play ("anDorBackyard");

			asDor2.Play (); 
			_scMenuTool.usedIcoPin = 1;
			IcoPin.SetActive (false);
		}
		if (_Panel.myclick == "Box130" && havePin == 0) {
			asDorLock.Play (); 
		}

	}


	/// <summary>
	/// once is 0 only after the door has opened, so this replays the open animation and hides the
	/// used pin.
	/// </summary>
	public void inSave(){
		if (once == 0) {
			Dor.GetComponent<Animator> ().Play ("anDorBackyard");
			_scMenuTool.usedIcoPin = 1;
			IcoPin.SetActive (false);
		} 
	}
}
