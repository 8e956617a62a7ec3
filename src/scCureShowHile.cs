using UnityEngine;

public class scCureShowHile : MonoBehaviour {

	public GameObject playerCam;
	public GameObject cure;

	// Update is called once per frame
	void Update () {
	
		if (playerCam.activeSelf) {
			
			cure.SetActive (true);

		} else {

			cure.SetActive (false);
		}





	}
}
