/*
 * Picks up the hydraulic oil on a HidrolicOil click, swapping the scene object for its icon;
 * inSave shows or hides the object from existOil.
 */
using UnityEngine;

public class scHidrolicOil : MonoBehaviour {

	public scClickAction _Panel;

	public GameObject IcoOil;
	public GameObject oil;

	public int existOil;
	public AudioSource asTek;

	public scMenuTool _scMenuTool;

	/// <summary>
	/// There is no once guard, so a repeat click replays the sound and sets the same flags again.
	/// </summary>
	public void TekOil(){
		if(_Panel.myclick == "HidrolicOil")
		{
			asTek.Play (); 
			IcoOil.SetActive(true);
			existOil = 0;
			oil.SetActive (false);

			_scMenuTool.existIcoOil = 1;
		} 
	}

	public void inSave(){
		if(existOil == 1)
		{
			oil.SetActive(true);
		}
		else
		{
			oil.SetActive(false);
		}
	}
}
