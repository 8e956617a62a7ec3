/*
 * Starts the water machine on a machinBtn click once the oil, battery and gear flags are all 1:
 * plays the button and gear box clips, sounds and water effect, cuts to the water camera and sets
 * jub on scLuti to 1, which opens Luti's second exchange. inSave replays the running state,
 * without the camera cut, when machiniswork is 1.
 */
using UnityEngine;

public class scMachinBtn : MonoBehaviour {

	public scClickAction _Panel;
	public scLuti _scLuti;

	public int hasOil;
	public int hasBattery;
	public int hasGear;

	public GameObject scGearBox;

	public AudioSource asturn;
	public AudioSource asJenerator;
	public AudioSource asWater;

	public ParticleSystem waterJump;
	public GameObject Water;

	public scCamManager _scCamManager;

	public GameObject waterCam;

	public int machiniswork;

	public int once = 1;

	public void MachinBTN(){

		if (_Panel.myclick == "machinBtn" && once == 1  && hasOil == 1 && hasBattery == 1 && hasGear == 1) {
			
			GetComponent<Animator>().Play ("anMachinBtn");

			scGearBox.GetComponent<Animator>().Play ("anGearBox0");

			asturn.Play (); 
			asJenerator.Play ();
			asWater.Play ();

			waterJump.Play ();

			Water.SetActive (true);
			_scCamManager.SetCamWater ();
			waterCam.GetComponent<Animator>().Play ("anCamWater");
			_scLuti.jub = 1;
			machiniswork = 1;
			once = 0;
		} 
		// Runs on every machinBtn click, so the turn sound also plays when the machine cannot
		// start.
		if (_Panel.myclick == "machinBtn") {
			asturn.Play (); 
		}
	}
	public void inSave(){
		if (machiniswork == 1) {
			scGearBox.GetComponent<Animator>().Play ("anGearBox0");
			GetComponent<Animator>().Play ("anMachinBtn");
			asJenerator.Play ();
			asWater.Play ();
			waterJump.Play ();

			Water.SetActive (true);
			_scLuti.jub = 1;
			once = 0;
		} else {
		}
	}
}
