/*
 * Counts presses of the B key in nom, starting from 1.
 */
using UnityEngine;
using SimpleJSON;

public class test : MonoBehaviour 
{
	public int nom=1;
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.B))
		{
			nom=nom+1;
		}
	}
}
