/*
 * Loads scene index 0 as soon as Start runs, and the button handler does the same.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scBakeFromResetScene : MonoBehaviour {
	
	void Start () 
	{
			SceneManager.LoadScene (0);
	}

	public void BtnLoadScene()
	{    
			SceneManager.LoadScene (0);
	}
}
