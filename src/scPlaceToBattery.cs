/*
 * On a "PTUBattery" click, opens the tool menu and sets SplaceBattery so UseIcoBattery fits the
 * battery.
 */
using UnityEngine;
using UnityEngine.UI;

public class scPlaceToBattery : MonoBehaviour 
{
	public scClickAction _Panel;

	public scMenuTool _scMenuTool;
	public GameObject MenuTool;


	public void UIPBattery()
	{
		if (_Panel.myclick == ("PTUBattery") )
		{
			MenuTool.SetActive(true);
			_scMenuTool.SplaceBattery = 1;
		}
	}






}
