/*
 * Runs the store man's two conversations and his exit. Clicking his body with jub 0 plays t17 and
 * then his reply sm1. Clicking StarOnTable with jub 1 plays t18, then sm2, after which
 * scSnakeMan.jub becomes 1. When scMenuTool sets snakeBreak, he jumps to pointToRun, runs, and
 * lets scTekGear hand out the gear; seven seconds later he and the stored snake are destroyed.
 * Here a once flag cleared to 0 also marks that its clip has started.
 */
using UnityEngine;
using System.Collections;

public class scStoreMan : MonoBehaviour 
{

	public Transform pointToRun;

	public scClickAction _Panel;

	Animator Anim;

	public AudioSource t17;
	public AudioSource t18;
	public AudioSource t19;

	public AudioSource sm1;
	public AudioSource sm2;
	public AudioSource sm3;


	public int once1=1;
	public int once2=1;
	public int once3=1;
	public int once4=1;
	public int once5=1;
	public int once6=1;
	public int once7=1;

	public GameObject clenar;

	public GameObject snakeInStore;
	public int snakeBreak;


	public scSnakeMan _scSnakeMan;
	public scTekGear _scTekGear;

	public int jub;



	public scCamManager _scCamManager;






	void Start()

	{
		Anim=GetComponent<Animator>();
		Anim.SetBool ("isIdle",true);
		Anim.SetBool ("isTalk",false);
		Anim.SetBool	("isRun",false);
	}


	void Update()
	{
		// clenar is shown only while he is idle.
		if (Anim.GetBool("isIdle")==true)
		{
			clenar.SetActive(true);
		}
		else
		{
			clenar.SetActive(false);
		}



		// True on every frame while he runs, so Timer1 is started again each frame; destroying
		// this object at the end stops the rest.
		if(Anim.GetBool("isRun")==true)
		{
			StartCoroutine(Timer1());
		}




		if(t17.isPlaying==false && once1==0 && once2==1 && sm1.isPlaying==false)
		{
			sm1.Play();
			Anim.SetBool ("isTalk",true);
			Anim.SetBool ("isIdle",false);
			once2=0;
		}




		if(sm1.isPlaying==false && once2==0 && once3==1)
		{
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);
			once3=0;
			_scCamManager.SetCamPlayer();
		}

	


		if(t18.isPlaying==false && once4==0 && once5==1 && sm2.isPlaying==false)
		{
			sm2.Play();
			Anim.SetBool ("isTalk",true);
			Anim.SetBool ("isIdle",false);
			once5=0;
		}



		if(sm2.isPlaying==false && once5==0 && once6==1)
		{
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);
			once6=0;
			_scSnakeMan.jub=1;
			_scCamManager.SetCamPlayer();
		}



		if (snakeBreak==1 && once7==1 )
		{

			transform.position = pointToRun.position;

			_scCamManager.SetCamStoreManRun();

			Anim.SetBool ("isIdle",false);
			Anim.SetBool ("isTalk",false);
			Anim.SetBool	("isRun",true);

			_scTekGear.canDoo=1;

			sm3.Play();

			once7=0;


		}




	}


	public void StoreManTalk()
	{
		if (_Panel.myclick == ("storeManBody") && once1==1 && jub==0)
		{
			_scCamManager.SetCamStoreMan();

			t17.Play();

			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);

			once1=0;
		}

		if (_Panel.myclick == "StarOnTable" && once4==1 && jub==1)
		{
			_scCamManager.SetCamStoreMan();
			t18.Play();

			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);

			once4=0;
		}
	}


	IEnumerator Timer1()

	{
		yield return new WaitForSeconds(7f);
		_scCamManager.SetCamPlayer();
		Destroy(snakeInStore);
		Destroy(this.gameObject);
	}



	/// <summary>
	/// If he has already run off (once7 cleared), keeps him hidden.
	/// </summary>
	public void inSave()
	{
		if (once7==0)
		{
			this.gameObject.SetActive(false);
		}
	}









}
