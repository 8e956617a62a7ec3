/*
 * On a "PTUSnake" click, opens the tool menu and sets SplaceSnake so UseIcoSnake applies the
 * snake.
 */
using UnityEngine;
using UnityEngine.UI;

public class scPlaceSnake : MonoBehaviour 
{
	public scClickAction _Panel;

	public scMenuTool _scMenuTool;
	public GameObject MenuTool;


	public void UIPSnake()
	{
		if (_Panel.myclick == ("PTUSnake") )
		{
			MenuTool.SetActive(true);
			_scMenuTool.SplaceSnake = 1;
		}
	}

}
