/*
 * On a "mony" click, plays a sound, shows the money icon and arrow2, records existIcoMony and
 * hides itself.
 */
using UnityEngine;

public class scMony : MonoBehaviour 
{

	public scClickAction _Panel;
	public GameObject IcoMony;
	public AudioSource asTek;
	public GameObject arrow2;

	public scMenuTool _scMenuTool;






	public void TekMony()
	{
		if (_Panel.myclick == ("mony"))
		{
			asTek.Play();
			IcoMony.SetActive(true);
			arrow2.SetActive(true);
			_scMenuTool.existIcoMony = 1;
			this.gameObject.SetActive(false);
		}
	}







}
