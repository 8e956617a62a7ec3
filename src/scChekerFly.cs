/*
 * On trigger entry, once both roof flags are 1, swaps the running parrot for the caged one on the
 * roof; inSave redoes that swap whenever save is 1.
 */
using UnityEngine;

public class scChekerFly : MonoBehaviour {

	public int parotFly;

	public int PutCageOnRoof;
	public int PutAnbeOnRoof;

	public int once = 1;
	public int save;

	public GameObject parotInCageOnRoof;
	public GameObject parotRuner;

	void OnTriggerEnter(Collider other) {

		if (PutCageOnRoof == 1 && PutAnbeOnRoof == 1 && once == 1) {
			parotFly = 1;
			parotInCageOnRoof.SetActive (true);

			parotRuner.SetActive (false);
			save = 1;
			once = 0;
		} 


	}

	public void inSave(){
		if (save == 1) {
			parotInCageOnRoof.SetActive (true);

			parotRuner.SetActive (false);
		} 
	}
}
