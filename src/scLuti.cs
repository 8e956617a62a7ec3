/*
 * Runs two spoken exchanges with Luti, chosen by jub: LutiTalk starts the player's line and cuts
 * to Luti's camera, and Update plays Luti's reply once that line ends, then returns to the break
 * pose and the player camera. Luti turns toward target every frame, the book at rest and the
 * player while talking. existmony mirrors the money object each frame so inSave can restore it.
 */
using UnityEngine;

public class scLuti : MonoBehaviour {

	public scClickAction _Panel;

	public GameObject Luti;

	public AudioSource t1;
	public AudioSource t2;
	public AudioSource t3;
	public AudioSource l1;
	public AudioSource l2;

	public int t1playStart;
	public int t3playStart;
	public int l1playStart;
	public int l2playStart;

	Animator Anim;

	public Transform player;
	public Transform book;
	public Transform target;
	public int jub;

	public GameObject mony;

	public scArrow1 _scArrow1;

	public GameObject icoSebil;

	public scCamManager _scCamManager;

	public GameObject lutiCam;

	public int t1Once = 1;
	public int t2Once = 1;

	public int endTalkOnce1 = 1;
	public int endTalkOnce2 = 1;

	public AudioSource asTek;

	public int existmony;

	public scMenuTool _scMenuTool;

	// Use this for initialization
	void Start () {
		target = book;

		Anim = GetComponent<Animator>();
		Anim.SetBool ("isIdle", false);
		Anim.SetBool ("isTalk", false);
		Anim.SetBool ("isBreak", true);
	}
	
	// Update is called once per frame
	void Update () {

		// While Luti's camera is active, its clip follows the isIdle or isTalk flag set below.
		if (lutiCam.activeSelf) {
			if (Anim.GetBool ("isIdle")) {
				lutiCam.GetComponent<Animator>().Play ("acCamLutiIdle");
			}
			if (Anim.GetBool ("isTalk")) {
				lutiCam.GetComponent<Animator>().Play ("anCamLutiTalk");
			}
		}

		if (mony.activeSelf) {
			
			existmony = 1;

		} else {

			existmony = 0;
		}


		// Y comes from Luti itself so the turn stays level instead of tilting toward a higher or
		// lower target.
		Vector3 targetPosition = new Vector3( target.position.x, 
			transform.position.y, 
			target.position.z ) ;

		transform.LookAt( targetPosition );

		// After t1 ends, Luti replies with l1, scArrow1 is flagged and icoSebil removed; clearing
		// t1playStart keeps this from firing again.
		if(!t1.isPlaying && t1playStart == 1 && !l1.isPlaying)
		{
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isTalk", true);
			l1.Play ();

			t1playStart = 0;
			l1playStart = 1;

			_scArrow1.IseeLuti = 1;

			Destroy(icoSebil);
		}
		if(!t3.isPlaying  && t3playStart == 1 && !l2.isPlaying)
		{
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isTalk", true);
			l2.Play ();

			t3playStart = 0;
			l2playStart = 1;
		}
		// l1playStart is never cleared, so endTalkOnce1 alone keeps this end step from running
		// every frame.
		if(!l1.isPlaying && l1playStart == 1 && endTalkOnce1 == 1)
		{	
			t2.Play ();

			Anim.SetBool ("isTalk", false);
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isBreak", true);
			target = book;
			endTalkOnce1 = 0;

			_scCamManager.SetCamPlayer ();
		}
		if(!l2.isPlaying && l2playStart == 1 && endTalkOnce2 == 1)
		{	

			Anim.SetBool ("isTalk", false);
			Anim.SetBool ("isIdle", false);
			Anim.SetBool ("isBreak", true);
			target = book;

			endTalkOnce2 = 0;

			_scCamManager.SetCamPlayer ();
		}



	}



	public void LutiTalk(){

		// jub 0 starts the first exchange and jub 1, set by scMachinBtn once the machine runs, the
		// second; t1Once and t2Once let each start only once.
		if (_Panel.myclick == "LutiBody" && t1Once == 1 && jub == 0) {

			_scCamManager.SetCamLuti ();

			target = player;
			t1Once = 0;
			t1.Play();
			t1playStart = 1;
			Anim.SetBool ("isBreak", false);
			Anim.SetBool ("isIdle", true);

			_scMenuTool.existIcoSbeel = 0;

		}
		if (_Panel.myclick == "LutiBody" && t2Once == 1 && jub == 1) {

			_scCamManager.SetCamLuti ();

			mony.SetActive (true);

			asTek.Play (); 

			target = player;
			t2Once = 0;
			t3.Play();
			t3playStart = 1;
			Anim.SetBool ("isBreak", false);
			Anim.SetBool ("isIdle", true);


		}
	}


	public void inSave(){

		if (existmony == 1) {

			mony.SetActive(true);
		} else {

			mony.SetActive(false);
		}
	}
}
