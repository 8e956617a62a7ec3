/*
 * Opens the machine-room door once, with animation and sound, when the last click hit
 * DorMachinRoom; later clicks do nothing.
 */
using UnityEngine;

public class scDorMachinRoom : MonoBehaviour {

	public scClickAction _Panel;
	int open;
	int once = 1;

	public GameObject Dor;
	public AudioSource asDor2;

	public void OpenDorMachinRoom(){

		if (_Panel.myclick == "DorMachinRoom" && once == 1) {
			once = 0;
			open = 1;

			Dor.GetComponent<Animator> ().Play ("anDorMachinRoom");

			asDor2.Play (); 
		}




	}
}
