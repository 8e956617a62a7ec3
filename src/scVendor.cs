/*
 * Runs the vendor's conversation. Clicking him plays t22, and when it ends Update switches the
 * camera and plays his reply lm2. When lm2 ends he goes idle, the camera returns and scTekAnbe may
 * give its item. lm1 is a separate sales line that CallSellVoiceLM starts when it is not playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class scVendor : MonoBehaviour 
{

	public scClickAction _Panel;
	Animator Anim;



	public AudioSource t22;
	public AudioSource lm1;
	public AudioSource lm2;


	public int t22playStart;
	public int lm2playStart;

	public int once1=1;
	public int once2=1;
	public int once3=1;

	public scTekAnbe _scTekAnbe;

	public scCamManager _scCamManager;




	void Start()
	{
		Anim=GetComponent<Animator>();
		Anim.SetBool ("isIdle",true);
		Anim.SetBool ("isTalk",false);
	}


	void Update()
	{
		if (t22.isPlaying==false && t22playStart==1 && once2==1 && lm2.isPlaying==false)
		{
			
			_scCamManager.SetCamVendor();
			lm2.Play();
			Anim.SetBool ("isIdle",false);
			Anim.SetBool ("isTalk",true);
			lm2.Play();
			lm2playStart=1;
			once2=0;
		}



		if (lm2.isPlaying==false && lm2playStart==1 && once3==1)
		{
			Anim.SetBool ("isTalk",false);
			Anim.SetBool ("isIdle",true);
			lm2playStart=0;
			_scCamManager.SetCamPlayer();
			_scTekAnbe.finishTalk=1;
			once3=0;
		}

		// Silences lm1 whenever lm2 plays.
		if (lm2.isPlaying==true)
		{
			lm1.Stop();
		}

	}

	public void VendorTalk()
	{
		if (_Panel.myclick == ("vendorBody") && once1==1)
		{
			_scCamManager.SetCamVendor2();
			once1=0;
			t22.Play();
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);
			t22playStart=1;
		}
	}

	public void CallSellVoiceLM()
	{
		if (lm1.isPlaying==false)
		{
			lm1.Play();
		}
	}



}
