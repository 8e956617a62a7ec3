/*
 * Runs a timed end sequence from Start through four coroutines. After 6 seconds, panel1 hides,
 * endTitr plays and a 110-second countdown begins, so the return to scene 0 comes about 116
 * seconds in. The back button appears at 34 seconds. Images cycle while the noise objects flicker.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scBackFromEndScene : MonoBehaviour {
 public GameObject txtLoading;
 public GameObject panel1;
 public GameObject backBtn;
 public AudioSource endTitr;
 public GameObject img1;
 public GameObject img2;
 public GameObject img3;
 public GameObject img4;
 public GameObject img5;
 public GameObject img6;
 public GameObject nos1;
 public GameObject nos2;

void Start () 
	{
	  StartCoroutine (oneTimer ());
	  StartCoroutine (twoTimer ());
	  StartCoroutine (slideTimer ());
	  StartCoroutine (Noise ());
	}
void Update () {
	
	}

	/// <summary>
	/// Started by oneTimer, not by Start. The print after BtnLoadScene still runs because LoadScene
	/// completes on the next frame.
	/// </summary>
	IEnumerator ckTimer ()
	{
		yield return new WaitForSeconds (110);
		BtnLoadScene ();
		print ("its work...");
	}
IEnumerator oneTimer ()
	{
		yield return new WaitForSeconds (6);
		panel1.SetActive (false);
		endTitr.Play ();
		StartCoroutine (ckTimer ());
	}
	IEnumerator twoTimer ()
	{
		yield return new WaitForSeconds (34);
		backBtn.SetActive (true);
	}
	/// <summary>
	/// Each image shows for 8 seconds. After img6 comes a 1-second wait, then a fresh copy that
	/// waits 8 seconds before hiding, so img6 stays up for 9 seconds in a 49-second cycle.
	/// </summary>
	IEnumerator slideTimer ()
	{

		yield return new WaitForSeconds (8);
		HideAllimg ();
		img1.SetActive (true);
		yield return new WaitForSeconds (8);
		HideAllimg ();
		img2.SetActive (true);
		yield return new WaitForSeconds (8);
		HideAllimg ();
		img3.SetActive (true);
		yield return new WaitForSeconds (8);
		HideAllimg ();
		img4.SetActive (true);
		yield return new WaitForSeconds (8);
		HideAllimg ();
		img5.SetActive (true);
		yield return new WaitForSeconds (8);
		HideAllimg ();
		img6.SetActive (true);
		yield return new WaitForSeconds (1);
	    StartCoroutine (slideTimer ());
	}
	/// <summary>
	/// Restarts itself every 0.3 seconds, with nos1 lit for 0.1 seconds and nos2 for 0.2. It ends
	/// only when the scene unloads.
	/// </summary>
	IEnumerator Noise ()
	{
		yield return new WaitForSeconds (.1f);
		nos2.SetActive (false);
	    nos1.SetActive(true);
		yield return new WaitForSeconds (.1f);
		nos1.SetActive (false);
		nos2.SetActive(true);
		yield return new WaitForSeconds (.1f);
        StartCoroutine (Noise ());
	}
/// <summary>
/// Called by the back button or by ckTimer; shows the loading text and then loads scene 0.
/// </summary>
public void BtnLoadScene()
	{
	    txtLoading.SetActive (true);
		SceneManager.LoadScene (0);
	}

	void HideAllimg ()
	{
		img1.SetActive (false);
		img2.SetActive (false);
		img3.SetActive (false);
		img4.SetActive (false);
		img5.SetActive (false);
		img6.SetActive (false);
	}
	
}
