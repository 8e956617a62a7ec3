/*
 * Lets the player take the table gear once scStoreMan sets canDoo; existGear records whether the
 * gear is still there.
 */
using UnityEngine;
using UnityEngine.UI;

public class scTekGear : MonoBehaviour 
{
	public scClickAction _Panel;
	public GameObject IcoGear;
	public GameObject Gear;
	public int canDoo;
	public AudioSource asTek;

	public scMenuTool _scMenuTool;

	public int existGear=1;



	public void TekGear()
	{
		if (_Panel.myclick == ("StarOnTable") && canDoo==1)
		{
			IcoGear.SetActive(true);
			
			asTek.Play();
			existGear=0;
			_scMenuTool.existIcoGear=1;

			Gear.SetActive(false);
		}
	}






	/// <summary>
	/// Restores the table gear from existGear.
	/// </summary>
	public void inSave()
	{
		if (existGear==1)
		{
			Gear.SetActive(true);
		}
		else
		{
			Gear.SetActive(false);
		}
	}









}
