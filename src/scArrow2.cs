/*
 * When any collider enters this trigger, erases the save through Asave.delete_data, shows the wait
 * text and loads scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using LaarafAmine;

public class scArrow2 : MonoBehaviour {
	public GameObject textWaite;
	public Asave _Asave;
	void OnTriggerEnter(Collider other) 
	{
		print("ok");
          _Asave.delete_data();
        textWaite.SetActive(true);
        SceneManager.LoadScene(2);   
	}
}
