/*
 * Hands the view back to the player camera through scCamManager each time endCamParotAnim is
 * called.
 */
using UnityEngine;

public class scEndCamParpt : MonoBehaviour {

	public scCamManager _scCamManager;

	public void endCamParotAnim(){

		_scCamManager.SetCamPlayer ();

	}
}
