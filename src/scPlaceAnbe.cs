/*
 * On a "PTUAnbe" click, opens the tool menu and sets SplaceAnbe so UseIcoAnbe applies the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class scPlaceAnbe : MonoBehaviour 
{
	public scClickAction _Panel;

	public scMenuTool _scMenuTool;
	public GameObject MenuTool;




	public void UIPAnbe()
	{
		if (_Panel.myclick == ("PTUAnbe") )
		{
			MenuTool.SetActive(true);
			_scMenuTool.SplaceAnbe = 1;
		}
	}






}
