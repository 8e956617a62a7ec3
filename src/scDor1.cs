/*
 * Plays the door animation and sound the first time the last click hit Box43; once blocks every
 * later click.
 */
using UnityEngine;

public class scDor1 : MonoBehaviour {

	public scClickAction _Panel;

	int open;
	int once = 1;

	public GameObject Dor1;
	public AudioSource asDor;

	public void OpenDor1(){
		if (_Panel.myclick == "Box43" && once == 1)
		{
			once = 0;
			open = 1;

			Dor1.GetComponent<Animator> ().Play ("anDor1");

			asDor.Play (); 
		}
	}
}
