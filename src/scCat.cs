/*
 * Picks up the cat when the last click hit an object named Cat and canTek is 1, swapping the scene
 * cat for its icon and flagging scOilMan and scMenuTool.
 */
using UnityEngine;

public class scCat : MonoBehaviour {

	public scClickAction _Panel;
	public scOilMan _scOilMan;

	public GameObject IcoCat;

	public GameObject missCat;

	/// <summary>
	/// Drops to 0 once the cat is taken; inSave reads it to keep the scene cat hidden.
	/// </summary>
	public int existCat = 1;
	public int canTek;

	public AudioSource asTek;

	public scMenuTool _scMenuTool;

	public void TekCat(){
		if(_Panel.myclick == "Cat" && canTek == 1)
		{
			asTek.Play(); 
			IcoCat.SetActive(true);
			_scOilMan.jub = 1;

			missCat.SetActive(false);
			existCat = 0;

			_scMenuTool.existIcoCat = 1;
		} 
	}

	public void inSave(){
		if(existCat == 0)
		{
			missCat.SetActive(false);
		}
	}
	
}
