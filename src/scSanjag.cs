/*
 * On a "Sanjag" click, shows the pin icon, sets havePin on the door script, records existIcoPin
 * and hides itself.
 */
using UnityEngine;

public class scSanjag : MonoBehaviour 
{
	public scClickAction _Panel;
	public GameObject icoSanjag;
	public scDorBackyard _scDorBackyard;
	public AudioSource asTek;


	public scMenuTool _scMenuTool;



	public void TekPin()
	{
		if (_Panel.myclick == ("Sanjag"))
		{
			icoSanjag.SetActive(true);
			
			_scDorBackyard.havePin=1;

			asTek.Play();

			_scMenuTool.existIcoPin=1;

			this.gameObject.SetActive(false);
		}
	}

}
