/*
 * On a "PTUCageMpty" click, opens the tool menu and sets SplaceCageMpty so UseIcoCageMpty places
 * the empty cage.
 */
using UnityEngine;
using UnityEngine.UI;




public class scPlaceToUse : MonoBehaviour 
{
	public scClickAction _Panel;

	public scMenuTool _scMenuTool;
	public GameObject MenuTool;


	public void UIPmptyCage()
	{
		if (_Panel.myclick == ("PTUCageMpty") )
		{
			MenuTool.SetActive(true);
			_scMenuTool.SplaceCageMpty = 1;
		}
	}






}
