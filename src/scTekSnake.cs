/*
 * On a "snakeIsTrap" click, shows the snake icon, plays t6 and a sound, records existIcoSnake and
 * hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class scTekSnake : MonoBehaviour 
{
	public scClickAction _Panel;
	public AudioSource t6;
	public GameObject IcoSnake;

	public AudioSource asTek;

	public scMenuTool _scMenuTool;



	public void TekSnake()
	{
		if (_Panel.myclick == ("snakeIsTrap") )
		{
			IcoSnake.SetActive(true);
			t6.Play();

			
			asTek.Play();
			_scMenuTool.existIcoSnake=1;
			this.gameObject.SetActive(false);
		}
	}
}
