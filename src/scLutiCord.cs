/*
 * Runs the seated character's two exchanges the same way: LutiCordTalk starts the player's line on
 * the cordman camera, and Update chains each reply when the line before it stops playing. With jub
 * 0 the chain is t12, lc1, t13, lc2, then back to sitting; with jub 1 the parrot and cage
 * reappear, the full-cage icon is used up, and t14, lc3, t6 follow, ending with a turn toward the
 * parrot. Update also copies the parrot, cage and battery states into exist flags for inSave.
 */
using UnityEngine;

public class scLutiCord : MonoBehaviour {

	public scClickAction _Panel;

	public int existParot;
	public int existCage;
	public int existBattery;

	public AudioSource t6;
	public AudioSource t12;
	public AudioSource t13;
	public AudioSource t14;
	public AudioSource t15;
	public AudioSource t16;

	public AudioSource lc1;
	public AudioSource lc2;
	public AudioSource lc3;

	public int t12playStart;
	public int t13playStart;
	public int t14playStart;
	public int lc1playStart;
	public int lc2playStart;
	public int lc3playStart;

	Animator Anim;

	public Transform Parot;
	Transform target;

	public int jub;

	public GameObject objParot;
	public GameObject cage;
	public GameObject battery;

	public GameObject IcoBattery;
	public GameObject IcoCageFull;


	public scCamManager _scCamManager;

	public GameObject CamCordman;

	public int t12Once = 1;
	public int t14Once = 1;

	public int endTalkOnce1 = 1;
	public int endTalkOnce2= 1;
	public int endTalkOnce3 = 1;

	public AudioSource asTek;

	public scMenuTool _scMenuTool;

	public int once1 = 1;
	public int once2 = 1;
	public int once3 = 1;
	public int once4 = 1;
	public int once5 = 1;

	// Use this for initialization
	void Start () {

		Anim = GetComponent<Animator>();
		Anim.SetBool ("isIdle", false);
		Anim.SetBool ("isTalk", false);
		Anim.SetBool ("isSit", true);



	}

	// Update is called once per frame
	void Update () {
		// Idle and sitting share the idle camera clip; only isTalk switches to the talk clip.
		if (CamCordman.activeSelf) {
			if (Anim.GetBool ("isIdle") || Anim.GetBool("isSit")) {
				CamCordman.GetComponent<Animator>().Play ("anCamCordmanIdle");
			}
			if (Anim.GetBool ("isTalk")) {
				CamCordman.GetComponent<Animator>().Play ("anCordmanTalk");
			}
		}

		if (objParot.activeSelf) {
			existParot = 1;
		}
		else
		{
			existParot = 0;
		}
		if (cage.activeSelf) {
			existCage = 1;
		}
		else
		{
			existCage = 0;
		}
		if (battery.activeSelf) {
			existBattery = 1;
		}
		else
		{
			existBattery = 0;
		}



		// Each step needs its once flag as well as its start flag, so it fires a single time even
		// if the start flag is set again.
		if(!t12.isPlaying  && t12playStart == 1 && once1 == 1 && !lc1.isPlaying)
		{
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isTalk", true);
			lc1.Play ();
			t12playStart = 0;
			lc1playStart = 1;
			once1 = 0;

		}
		// lc1playStart is never cleared, so endTalkOnce1 alone keeps t13 from restarting each
		// frame after lc1 ends.
		if(!lc1.isPlaying && lc1playStart == 1 && endTalkOnce1 == 1)
		{	
			t13.Play ();

			Anim.SetBool ("isTalk", false);
			Anim.SetBool ("isIdle", true);
			t13playStart = 1;
			endTalkOnce1 = 0;
		}
		if(!t13.isPlaying  && t13playStart == 1 && once2 == 1 && !lc2.isPlaying)
		{
			lc2.Play ();
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isTalk", true);
			t13playStart = 0;
			lc2playStart = 1;
			once2 = 0;
		}

		if(!lc2.isPlaying && lc2playStart == 1 && once3 == 1)
		{
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isTalk", false);
			Anim.SetBool ("isSit", true);

			endTalkOnce2 = 0;
			once3 = 0;
			_scCamManager.SetCamPlayer ();
		}
		if(!t14.isPlaying  && t14playStart == 1 && once4 == 1 && !lc3.isPlaying)
		{
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isSit", false);
			Anim.SetBool ("isTalk", true);
			lc3.Play ();
			t14playStart = 0;
			lc3playStart = 1;
			once4 = 0;
		}
		// Ends the second exchange; setting endTalkOnce3 to 0 is what later allows TekBattery to
		// take the battery.
		if(!lc3.isPlaying && lc3playStart == 1 && once5 == 1)
		{
			t6.Play ();

			Anim.SetBool ("isTalk", false);
			Anim.SetBool ("isSit", false);
			Anim.SetBool ("isIdle", true);


			// The parrot is faced only once here, not every frame, since target is read nowhere
			// else in this class.
			target = Parot;

			Vector3 targetPosition = new Vector3( target.position.x, 
				transform.position.y, 
				target.position.z ) ;

			transform.LookAt( targetPosition );


			endTalkOnce3 = 0;
			once5 = 0;
			_scCamManager.SetCamPlayer ();
		}

	}





	public void LutiCordTalk(){

		if (_Panel.myclick == "CordLutyBody" && t12Once == 1 && jub == 0) {

			_scCamManager.SetCamCordMan ();

			t12Once = 0;
			t12.Play();
			t12playStart = 1;
			Anim.SetBool ("isSit", false);
			Anim.SetBool ("isIdle", true);
		}
		// Returns the caged parrot: shows parrot and cage, marks the full-cage icon as used and
		// hides it, then starts t14.
		if (_Panel.myclick == "CordLutyBody" && t14Once == 1 && jub == 1) {

			_scCamManager.SetCamCordMan ();

			objParot.SetActive (true);
			cage.SetActive (true);

			asTek.Play (); 

			_scMenuTool.usedIcoCageFull = 1;
			IcoCageFull.SetActive (false);

			t14Once = 0;
			t14.Play();
			t14playStart = 1;

			Anim.SetBool ("isSit", false);
			Anim.SetBool ("isIdle", true);
		}
	}

	public void TekBattery(){
		// Needs jub 1 and a finished second exchange; there is no once guard, so repeat clicks
		// replay the sound.
		if (_Panel.myclick == "Battery" && jub == 1 && endTalkOnce3 == 0) {
			IcoBattery.SetActive (true);

			asTek.Play (); 

			battery.SetActive (false);
			_scMenuTool.existIcoBattery = 1;
		} 
	}

	/// <summary>
	/// Each object's active state is restored from its exist flag, which Update copied from that
	/// object.
	/// </summary>
	public void inSave(){
		if (existParot == 1) {
			objParot.SetActive (true);
		} else {
			objParot.SetActive (false);
		}
		if (existCage == 1) {
			cage.SetActive (true);
		} else {
			cage.SetActive (false);
		}
		if (existBattery == 1) {
			
			battery.SetActive (true);
		} else {

			battery.SetActive (false);
		}
	}
}
