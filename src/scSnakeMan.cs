/*
 * Runs the snake man's two conversations and then traps the snake. With jub 0, clicking him plays
 * t4, and Update follows with his reply sm1 before returning the camera. With jub 1, which
 * scStoreMan sets, the click plays t5, then sm2, then Timer1. Each step fires once through its own
 * once flag, and existSnake mirrors whether snakeIsTrap is active so inSave can restore it.
 */
using UnityEngine;
using System.Collections;

public class scSnakeMan : MonoBehaviour 
{
	

	public scClickAction _Panel;

	public int jub;

	public AudioSource t4;
	public AudioSource t5;


	public AudioSource sm1;
	public AudioSource sm2;
	public AudioSource sm3;

	int sm1playStart;
	int sm2playStart;
	int sm3playStart;


	int t4playStart;
	int t5playStart;
	int t6playStart;

	Animator Anim;

	public GameObject snakeIsTrap;


	public int once1=1;
	public int once2=1;
	public int once3=1;
	public int once4=1;
	public int once5=1;
	public int once6=1;
	public int once7=1;


	public scCamManager _scCamManager;




	public int existSnake;







	void Start()

	{
		Anim=GetComponent<Animator>();
		Anim.SetBool ("isIdle",true);
		Anim.SetBool ("isTalk",false);
	}


	void Update()
	{
		if(t4.isPlaying==false && t4playStart==1 && once2==1 && sm1.isPlaying==false)
		{
			
			sm1.Play();
			Anim.SetBool ("isTalk",true);
			Anim.SetBool ("isIdle",false);

			t4playStart=0;
			sm1playStart=1;
			once2=0;
		}




		if(sm1.isPlaying==false && sm1playStart==1 && once3==1)
		{
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);

			once3=0;

			sm1playStart=0;
			_scCamManager.SetCamPlayer();
		}





		if(t5.isPlaying==false && t5playStart==1 && once6==1 && sm2.isPlaying==false)
		{

			sm2.Play();
			Anim.SetBool ("isTalk",true);
			Anim.SetBool ("isIdle",false);

			t5playStart=0;
			sm2playStart=1;
			once6=0;
		}



		if(sm2.isPlaying==false && sm2playStart==1 && once7==1 )
		{
			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);

			once7=0;

			sm2playStart=0;
			// The trap appears four seconds after sm2 ends.
			StartCoroutine(Timer1());
		}

		// Copied every frame so the saved value follows the trap object.
		if (snakeIsTrap.activeSelf==true)
		{
			existSnake=1;
		}
		else
		{
			existSnake=0;
		}

	}

	public void SnakeManTalk()
	{
		if (_Panel.myclick == ("snakeManBody") && once1==1 && jub==0) //jub0
		{
			_scCamManager.SetCamSnakeMan();

			t4.Play();

			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);

			once1=0;
			t4playStart=1;
		}



		if (_Panel.myclick == ("snakeManBody") && once4==1 && jub==1)
		{
			_scCamManager.SetCamSnakeMan();
			t5.Play();

			Anim.SetBool ("isIdle",true);
			Anim.SetBool ("isTalk",false);

			once4=0;
			t5playStart=1;
		}
	}





	/// <summary>
	/// After four seconds, shows the trapped snake, plays sm3 and returns the camera to the player.
	/// </summary>
	IEnumerator Timer1()

	{
		yield return new WaitForSeconds(4f);

		snakeIsTrap.SetActive(true);

		sm3.Play();


		_scCamManager.SetCamPlayer();

	}



	public void inSave()
	{
		
		if (existSnake==1)
		{
			snakeIsTrap.SetActive(true);
		}
		else
		{
			snakeIsTrap.SetActive(false);
		}
	}






}
