/*
 * On the first click that hit Box161, plays the gear box opening animation and sound and sets jub
 * on scStoreMan to 1; once blocks repeats.
 */
using UnityEngine;

public class scGearBox : MonoBehaviour {

	public scClickAction _Panel;
	public scStoreMan _scStoreMan;

	int open;
	int once = 1;

	public GameObject Dor;
	public AudioSource asDor3;

	// Update is called once per frame
	void Update () {

	}

	public void OpenDorGearBox(){
		if (_Panel.myclick == "Box161" && once == 1)
		{
			once = 0;
			open = 1;

			Dor.GetComponent<Animator> ().Play ("anGearBox");

			_scStoreMan.jub = 1;

			asDor3.Play (); 
		}
	}
}
