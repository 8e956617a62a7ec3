/*
 * Each frame, waits until anbeOnRoof and cageOnRoof are both active, then switches to the parrot
 * camera, plays the "camParot" animation state and t20 once. Asave restores once in slot 107, so a
 * saved 0 keeps it from replaying.
 */
using UnityEngine;

public class scCamParot : MonoBehaviour {
public GameObject anbeOnRoof;
public GameObject cageOnRoof;
public AudioSource t20;
public scCamManager _scCamManager;
public GameObject camParot;
public int once=1;

	void Update () 
	{
		if (anbeOnRoof.activeSelf && cageOnRoof.activeSelf&&once==1)
		{
			_scCamManager.SetCamParot();
			camParot.GetComponent<Animator>().Play ("camParot");
			t20.Play ();
			once =0;
		}
	}
}
