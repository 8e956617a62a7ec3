/*
 * While IseeLuti is 0, shows Arrow only when Dis1 and Dis2 are at least 8 units apart: a distance
 * of 7.5 hides it and 8.0 shows it. Once IseeLuti is 1, every frame hides bigBox and clears
 * existBigbox, a value Asave stores.
 */
using UnityEngine;

public class scArrow1 : MonoBehaviour {
	public float              			Distance_;
	public GameObject   	            Dis1;
	public GameObject                  Dis2;
	public GameObject 				   Arrow;
	public int                         IseeLuti;
	public GameObject 				   bigBox;
	public int                         existBigbox=1;

	void Update () 
	{
		if(IseeLuti==0)
		{ 
		Distance_ = Vector3.Distance(Dis1.transform.position, Dis2.transform.position);  
		if (Distance_ <8.0) 
		{

			Arrow.SetActive(false);


		}

		else
		{
				Arrow.SetActive(true);
		}
		}

		if (IseeLuti==1)
		{
			bigBox.SetActive(false);
			existBigbox=0;
		}


	}

    /// <summary>
    /// Rebuilds the objects from the restored existBigbox after Asave loads.
    /// </summary>
    public void inSave()
    {
		if (existBigbox==1)
		{
			bigBox.SetActive(true);
			Arrow.SetActive(true);
		}
	else
		{
			bigBox.SetActive(false);
			Arrow.SetActive(false);
		}
    }

}
