/*
 * Hands the view back to the player camera through scCamManager each time endCamwaterAnim is
 * called.
 */
using UnityEngine;

public class scEndCamWaterAction : MonoBehaviour {

	public scCamManager _scCamManager;

	public void endCamwaterAnim(){

		_scCamManager.SetCamPlayer ();

	}
}
