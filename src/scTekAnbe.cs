/*
 * After the vendor finishes talking, an "AnbeToGive" click shows the item icon once, records
 * existIcoAnbe and hides this mesh.
 */
using UnityEngine;
using UnityEngine.UI;

public class scTekAnbe : MonoBehaviour 
{
	public scClickAction _Panel;
	public GameObject icoAnbe;
	public int finishTalk;
	public AudioSource asTek;

	public scMenuTool _scMenuTool;
	public int once=1;






	public void GiveFreeAnbe()
	{
		if (_Panel.myclick == ("AnbeToGive") && finishTalk==1 && once==1)
		{
			icoAnbe.SetActive(true);
			
			asTek.Play();
			_scMenuTool.existIcoAnbe=1;
			once=0;

			GetComponent<MeshRenderer>().enabled = false;

		}
	}





}
