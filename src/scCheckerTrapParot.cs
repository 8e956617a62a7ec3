/*
 * Plays t21 on the first trigger entry after scChekerFly has fired; once2 blocks any repeat.
 */
using UnityEngine;

public class scCheckerTrapParot : MonoBehaviour {

	public scChekerFly _scChekerFly;
	public AudioSource t21;
	public int once2 = 1;

	void OnTriggerEnter(Collider other) {

		if (_scChekerFly.once == 0 && once2 == 1) {

			t21.Play ();
			once2 = 0;

		} 
	}

}
