/*
 * On a "PTUOil" click, opens the tool menu and sets SplaceOil so UseIcoOil applies the oil.
 */
using UnityEngine;
using UnityEngine.UI;



public class scPlaceToOile : MonoBehaviour 
{
	public scClickAction _Panel;

	public scMenuTool _scMenuTool;
	public GameObject MenuTool;


	public void UIPOil()
	{
		if (_Panel.myclick == ("PTUOil") )
		{
			MenuTool.SetActive(true);
			_scMenuTool.SplaceOil = 1;
		}
	}






}
