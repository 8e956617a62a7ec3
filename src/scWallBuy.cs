/*
 * Each frame, hides buyWall while the Pay component's ActiveGame is 1 and shows it otherwise.
 */
using UnityEngine;

public class scWallBuy : MonoBehaviour 
{
	public Pay _InAppStore;
	public GameObject buyWall;
	
	void Update()
	{
		if(_InAppStore.ActiveGame == 1)
			buyWall.SetActive(false);
		else
			buyWall.SetActive(true);
	}
}
