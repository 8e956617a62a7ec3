/*
 * Plays one of eighteen clips, chosen at random, on a machinKL click, and stops them all in Update
 * whenever Dis1 and Dis2 are more than 5 units apart.
 */
using UnityEngine;

public class scMachinKL : MonoBehaviour {

	public scClickAction _Panel;

	/// <summary>
	/// Holds the clip number from the last draw, 1 to 18.
	/// </summary>
	public int asKlam;

	public AudioSource asKl1;
	public AudioSource asKl2;
	public AudioSource asKl3;
	public AudioSource asKl4;
	public AudioSource asKl5;
	public AudioSource asKl6;
	public AudioSource asKl7;
	public AudioSource asKl8;
	public AudioSource asKl9;
	public AudioSource asKl10;
	public AudioSource asKl11;
	public AudioSource asKl12; 
	public AudioSource asKl13;
	public AudioSource asKl14;
	public AudioSource asKl15;
	public AudioSource asKl16;
	public AudioSource asKl17;
	public AudioSource asKl18;

	public AudioSource asClick;

	public GameObject Dis1;

	public GameObject Dis2;

	public float Distance_;

	void Update () {

		// Measured every frame, so moving the two objects apart cuts a playing clip at once
		// instead of letting it finish.
		Distance_ = Vector3.Distance(Dis1.transform.position, Dis2.transform.position);

		if (Distance_ >5f) {

			stopAllklam ();

		}

	}
	public void MachinKL(){
		// A new clip can start only when none of the eighteen is playing, so clicks during a clip
		// are ignored, click sound included.
		if (_Panel.myclick == "machinKL" && !asKl1.isPlaying && !asKl2.isPlaying && !asKl3.isPlaying && !asKl4.isPlaying && !asKl5.isPlaying && !asKl6.isPlaying 
			&& !asKl7.isPlaying && !asKl8.isPlaying && !asKl9.isPlaying && !asKl10.isPlaying && !asKl11.isPlaying && !asKl12.isPlaying
			&& !asKl13.isPlaying && !asKl14.isPlaying && !asKl15.isPlaying && !asKl16.isPlaying && !asKl17.isPlaying && !asKl18.isPlaying) {

			asClick.Play ();

			// The int Random.Range leaves out its upper bound, so 19 gives 1 to 18; a draw of 7
			// plays asKl7 and matches no other branch.
			asKlam = Random.Range (1, 19);

			if (asKlam == 1) {
				asKl1.Play ();
			}
			if (asKlam == 2) {
				asKl2.Play ();
			}
			if (asKlam == 3) {
				asKl3.Play ();
			}
			if (asKlam == 4) {
				asKl4.Play ();
			}
			if (asKlam == 5) {
				asKl5.Play ();
			}
			if (asKlam == 6) {
				asKl6.Play ();
			}
			if (asKlam == 7) {
				asKl7.Play ();
			}
			if (asKlam == 8) {
				asKl8.Play ();
			}
			if (asKlam == 9) {
				asKl9.Play ();
			}
			if (asKlam == 10) {
				asKl10.Play ();
			}
			if (asKlam == 11) {
				asKl11.Play ();
			}
			if (asKlam == 12) {
				asKl12.Play ();
			}
			if (asKlam == 13) {
				asKl13.Play ();
			}
			if (asKlam == 14) {
				asKl14.Play ();
			}
			if (asKlam == 15) {
				asKl15.Play ();
			}
			if (asKlam == 16) {
				asKl16.Play ();
			}
			if (asKlam == 17) {
				asKl17.Play ();
			}
			if (asKlam == 18) {
				asKl18.Play ();
			}

		}
	}
	void stopAllklam(){
			
			asKl1.Stop();
			asKl2.Stop ();
			asKl3.Stop ();
			asKl3.Stop ();
			asKl4.Stop ();
			asKl5.Stop ();
			asKl6.Stop ();
			asKl7.Stop ();
			asKl8.Stop ();
			asKl9.Stop ();
			asKl10.Stop ();
			asKl11.Stop ();
			asKl12.Stop (); 
			asKl13.Stop ();
			asKl14.Stop ();
			asKl15.Stop ();
			asKl16.Stop ();
			asKl17.Stop ();
			asKl18.Stop ();
	}
}
