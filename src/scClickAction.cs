/*
 * Stores in myclick the name of whatever the camera's forward ray hits within 3 units, or notxt
 * when nothing is hit.
 */
using UnityEngine;

public class scClickAction : MonoBehaviour {

	public Camera cam;
	public string myclick ;



	public void myClickAction(){

		RaycastHit hit;

		if (Physics.Raycast (cam.transform.position, cam.transform.forward, out hit, 3f ))
		{
			myclick = hit.transform.name;
			print (myclick);

		}
		else 
		{
			myclick = "notxt";
		}
	}
}
