/*
 * On a "PTUGear" click, opens the tool menu and sets SplaceGear so UseIcoGear applies the gear.
 */
using UnityEngine;
using UnityEngine.UI;

public class scPlaceGear : MonoBehaviour 
{
	public scClickAction _Panel;

	public scMenuTool _scMenuTool;
	public GameObject MenuTool;


	public void UIPGear()
	{
		if (_Panel.myclick == ("PTUGear") )
		{
			MenuTool.SetActive(true);
			_scMenuTool.SplaceGear = 1;
		}
	}






}
