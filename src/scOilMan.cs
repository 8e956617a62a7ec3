/*
 * Runs the oil man's two conversations and hands over the oil. Clicking him with jub 0 plays t7,
 * and Update then chains om1, t8 and om2 as each clip ends before letting _scCat be taken.
 * Clicking with jub 1 marks the cat used, shows objCat and plays t9, after which om3 and t10
 * follow and HidrolicOil appears. Each step fires once through its own once flag. Every frame he
 * turns toward target, and existCat and existOil mirror whether objCat and HidrolicOil are active
 * so inSave can restore them.
 */
using UnityEngine;

public class scOilMan : MonoBehaviour 
{

	public scClickAction _Panel;
	Animator Anim;

	public AudioSource t7;
	public AudioSource t8;
	public AudioSource t9;
	public AudioSource t10;
	public AudioSource om1;
	public AudioSource om2;
	public AudioSource om3;

	public int jub;

	public int t7playStart;
	public int t8playStart;
	public int t9playStart;


	public int om1playStart;
	public int om2playStart;
	public int om3playStart;

	public GameObject objCat;

	public int t7Once=1;
	public int t9Once=1;

	public int once1=1;
	public int once2=1;
	public int once3=1;
	public int once4=1;
	public int once5=1;

	public Transform target;
	public Transform cat;

	public GameObject HidrolicOil;
	public GameObject IcoCat;

	public scCat _scCat;
	public scCamManager _scCamManager;

	public AudioSource asTek;

	public int existCat;
	public int existOil;


	public int endTalkOnce1=1;
	public int endTalkOnce2=1;

	public scMenuTool _scMenuTool;










	void Start()
	{
		Anim=GetComponent<Animator>();
		Anim.SetBool ("isIdle",true);
		Anim.SetBool ("isTalk",false);
	}


	void Update ()
	{


		// His reply starts only after t7 has ended and om1 is not already playing; once1 stops it
		// repeating.
		if (t7.isPlaying==false && t7playStart==1 && once1==1 && om1.isPlaying==false)
		{
			Anim.SetBool ("isIdle",false);
			Anim.SetBool ("isTalk",true);
			om1.Play();
			t7playStart=0;
			om1playStart=1;
			once1=0;
		}

		// om1 has ended: plays t8 and puts him back to idle, once.
		if (om1.isPlaying==false && om1playStart==1 && endTalkOnce1==1)
		{
			t8.Play();
			Anim.SetBool ("isTalk",false);
			Anim.SetBool ("isIdle",true);
			t8playStart=1;
			endTalkOnce1=0;
		}

		if (t8.isPlaying==false && t8playStart==1 && once2==1 && om2.isPlaying==false)
		{
			Anim.SetBool ("isIdle",false);
			Anim.SetBool ("isTalk",true);
			om2.Play();
			t8playStart=0;
			om2playStart=1;
			once2=0;
		}

		// End of the first conversation: enables taking the cat via _scCat.canTek and returns the
		// camera to the player.
		if (om2.isPlaying==false && om2playStart==1 && once3==1)
		{
			Anim.SetBool ("isTalk",false);
			Anim.SetBool ("isIdle",true);
			once3=0;
			_scCat.canTek=1;
			_scCamManager.SetCamPlayer();
		}




		if (t9.isPlaying==false && t9playStart==1 && once4==1 && om3.isPlaying==false)
		{
			Anim.SetBool ("isIdle",false);
			Anim.SetBool ("isTalk",true);
			om3.Play();
			t9playStart=0;
			om3playStart=1;
			once4=0;
		}


		// End of the second: he now faces the cat, the oil object appears and the cat icon is
		// destroyed.
		if (om3.isPlaying==false && om3playStart==1 && once5==1)
		{
			t10.Play();
			target=cat;
			Anim.SetBool ("isTalk",false);
			Anim.SetBool ("isIdle",true);
			once5=0;
			HidrolicOil.SetActive(true);
			Destroy(IcoCat);
			_scCamManager.SetCamPlayer();
		}





		// Uses his own height so LookAt turns him only around the vertical axis.
		Vector3 targetPostition = new Vector3( target.position.x, 
			this.transform.position.y,target.position.z ) ;
		this.transform.LookAt( targetPostition ) ;




		if (objCat.activeSelf==true)
		{
			existCat=1;
		}
		else
		{
			existCat=0;
		}

		if (HidrolicOil.activeSelf==true)
		{
			existOil=1;
		}
		else
		{
			existOil=0;
		}

	}





	public void OilManTalk()
	{
		if (_Panel.myclick == ("oilManBody") && t7Once==1 && jub==0) //start
		{
			_scCamManager.SetCamOilMan();
			t7Once = 0;
			t7.Play();
			t7playStart=1;
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);


		}




		if (_Panel.myclick == ("oilManBody") && t9Once==1 && jub==1) //after get cat
		{
			_scCamManager.SetCamOilMan();
			_scMenuTool.usedIcoCat=1;
			t9Once=0;
			objCat.SetActive(true);
			t9.Play();
			asTek.Play();
			t9playStart=1;
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);
		}


	}








	public void inSave()
	{
		
		if (existCat==1)
		{
			objCat.SetActive(true);
		}
		else
		{
			objCat.SetActive(false);
		}



		if (existOil==1)
		{
			HidrolicOil.SetActive(true);
		}
		else
		{
			HidrolicOil.SetActive(false);
		}
	}




}
