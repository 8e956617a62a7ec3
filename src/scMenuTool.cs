/*
 * Holds the player's inventory and applies an item to a spot in the scene. A placement script
 * opens the menu and sets the matching Splace flag. Tapping an icon then runs its UseIco method,
 * which clears any earlier selection and shows that item's label. Only when the item's Splace flag
 * is 1 does it also put the item into the world, hide its icon and target, close the menu and set
 * its used flag. Pickup scripts set the exist flags, and inSave replays the exist and used flags a
 * second later to rebuild icons and placed items.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class scMenuTool : MonoBehaviour 
{

	public GameObject icoAnbe;
	public GameObject icoBattery;
	public GameObject icoCat;
	public GameObject icoOil;
	public GameObject icoMony;
	public GameObject icoGear;
	public GameObject icoSbeel;
	public GameObject icoCageMpty;
	public GameObject icoCageFull;
	public GameObject icoPin;
	public GameObject icoSnake;

	/// <summary>
	/// Set to 1 once the item is picked up, by scripts such as scTekAnbe, scMony or scSanjag;
	/// inSave shows the icon of each flag at 1.
	/// </summary>
	public int existIcoAnbe;
	public int existIcoBattery;
	public int existIcoCat;
	public int existIcoOil;
	public int existIcoMony;
	public int existIcoGear;
	/// <summary>
	/// Starts at 1, so this icon stays unless the flag is cleared; inSave hides it only when it is
	/// 0.
	/// </summary>
	public int existIcoSbeel=1;
	public int existIcoCageMpty;
	public int existIcoCageFull;
	public int existIcoPin;
	public int existIcoSnake;

	/// <summary>
	/// Set to 1 once the item is applied; inSave checks these after the exist flags, so a used item
	/// ends with its icon hidden again.
	/// </summary>
	public int usedIcoAnbe;
	public int usedIcoBattery;
	public int usedIcoCat;
	public int usedIcoOil;
	public int usedIcoMony;
	public int usedIcoGear;
	public int usedIcoSbeel;
	public int usedIcoCageMpty;
	public int usedIcoCageFull;
	public int usedIcoPin;
	public int usedIcoSnake;



	

	/// <summary>
	/// Lets inSave put the empty cage back on the roof only the first time it runs.
	/// </summary>
	public int once1=1;

	public GameObject txtAnbe;
	public GameObject txtBattery;
	public GameObject txtCat;
	public GameObject txtOil;
	public GameObject txtMony;
	public GameObject txtGear;
	public GameObject txtSbeel;
	public GameObject txtCageMpty;
	public GameObject txtCageFull;
	public GameObject txtPin;
	public GameObject txtSnake;

	public GameObject placeAnbe;
	public GameObject placeBattery;
	public GameObject placeCat;
	public GameObject placeOil;
	public GameObject placeGear;
	public GameObject placeSbeel;
	public GameObject placeCageMpty;
	public GameObject placeCageFull;
	public GameObject placePin;
	public GameObject placeSnake;

	/// <summary>
	/// Set to 1 by the placement scripts when their spot is clicked; CloseMenu resets them all, so
	/// an item applies only right after its spot opened the menu.
	/// </summary>
	public int SplaceAnbe;
	public int SplaceBattery;
	public int SplaceCat;
	public int SplaceOil;
	public int SplaceGear;
	public int SplaceSbeel;
	public int SplaceCageMpty;
	public int SplaceCageFull;
	public int SplacePin;
	public int SplaceSnake;




	/// <summary>
	/// The icon currently selected; unSelectAll zeroes all of them, so at most one is 1.
	/// </summary>
	private int SicoAnbe;
	private int SicoBattery;
	private int SicoCat;
	private int SicoOil;
	private int SicoMony;
	private int SicoGear;
	private int SicoSbeel;
	private int SicoCageMpty;
	private int SicoCageFull;
	private int SicoPin;
	private int SicoSnake;

	public GameObject thisMenu;

	public GameObject CageMptyOnRoof;

	public GameObject AnbeUsing;
	public scChekerFly _scChekerFly;

	public GameObject SnakeInStore;
	public scStoreMan _scStoreMan;

	public GameObject gearOnBox;

	public GameObject BatteryUsing;

	public GameObject OileAmper;
	public scMachinBtn _scMachinBtn;


	public AudioSource asTek;
	public AudioSource asOil;

	public GameObject ScreenTool;

	public GameObject objPin;

	public GameObject objparotmiss;
	public GameObject cageOnRoof;

	public GameObject objSnakeIntrap;

	public GameObject arrow2;






	/// <summary>
	/// While the full cage icon is active, keeps objparotmiss and cageOnRoof hidden every frame.
	/// </summary>
	void Update () 
	{

		if(icoCageFull.activeSelf==true)
		{
			objparotmiss.SetActive(false);
			cageOnRoof.SetActive(false);
		}
	}

	public void UseIcoAnbe()

	{
		unSelectAll();
		txtAnbe.gameObject.SetActive(true);
		SicoAnbe = 1;

		// SicoAnbe was set just above, so this depends on SplaceAnbe alone: true only if
		// scPlaceAnbe opened the menu since the last CloseMenu.
		if (SicoAnbe == 1 && SplaceAnbe == 1)
		{
			AnbeUsing.gameObject.SetActive(true);
			placeAnbe.SetActive(false);
			icoAnbe.SetActive(false);
			CloseMenu ();
			_scChekerFly.PutAnbeOnRoof = 1;
			asTek.Play();
			usedIcoAnbe = 1;
		}
	}

	public void UseIcoBattery()

	{
		unSelectAll();
		txtBattery.gameObject.SetActive(true);
		SicoBattery = 1;

		if (SicoBattery == 1 && SplaceBattery == 1)
		{
			BatteryUsing.gameObject.SetActive(true);
			placeBattery.SetActive(false);
			icoBattery.SetActive(false);
			CloseMenu ();
			_scMachinBtn.hasBattery = 1; 
			usedIcoBattery = 1;
			asTek.Play();
		}

	}


	/// <summary>
	/// Only selects and labels the cat with no spot check; scOilMan sets usedIcoCat when the cat is
	/// handed over.
	/// </summary>
	public void UseIcoCat()

	{
		unSelectAll();
		txtCat.gameObject.SetActive(true);
		SicoCat = 1;
	}
		
	public void UseIcoOil()

	{
		unSelectAll();
		txtOil.gameObject.SetActive(true);
		SicoOil = 1;

		if (SicoOil == 1 && SplaceOil == 1)
		{
			placeOil.SetActive(false);
			icoOil.SetActive(false);
			CloseMenu ();
			// Oil shows no object of its own; its effect is this animation on OileAmper.
			OileAmper.GetComponent<Animator>().Play("anOilAmper");            
			_scMachinBtn.hasOil=1;
			usedIcoOil=1;
			asOil.Play();

		}
	}



	public void UseIcoMony()

	{
		unSelectAll();
		txtMony.gameObject.SetActive(true);
		SicoMony = 1;
	}

	public void UseIcoGear()

	{
		unSelectAll();
		txtGear.gameObject.SetActive(true);
		SicoGear = 1;

		if (SicoGear == 1 && SplaceGear == 1)
		{
			gearOnBox.SetActive (true);
			placeGear.SetActive(false);
			icoGear.SetActive(false);
			CloseMenu ();
			_scMachinBtn.hasGear = 1;
			// Unlike the other items, also clears existIcoGear, so inSave will not show the gear
			// icon again.
			existIcoGear = 0;
			usedIcoGear=1;
			asTek.Play();
		}
	}





	public void UseIcoSbeel()

	{
		unSelectAll();
		txtSbeel.gameObject.SetActive(true);
		SicoSbeel = 1;
	}




	public void UseIcoCageMpty()

	{
		unSelectAll();
		txtCageMpty.gameObject.SetActive(true);
		SicoCageMpty = 1;

		if (SicoCageMpty == 1 && SplaceCageMpty == 1)
		{
			CageMptyOnRoof.SetActive(true);
			placeCageMpty.SetActive(false);
			icoCageMpty.SetActive(false);
			CloseMenu ();

			_scChekerFly.PutCageOnRoof = 1;

			usedIcoCageMpty=1;

			asTek.Play();

		}
	}





	public void UseIcoCageFull()

	{
		unSelectAll();
		txtCageFull.gameObject.SetActive(true);
		SicoCageFull = 1;
	}




	public void UseIcoPin()

	{
		unSelectAll();
		txtPin.gameObject.SetActive(true);
		SicoPin = 1;
	}


	public void UseIcoSnake()

	{
		unSelectAll();
		txtSnake.gameObject.SetActive(true);
		SicoSnake = 1;

		if (SicoSnake == 1 && SplaceSnake == 1)
		{
			placeSnake.SetActive(false);
			icoSnake.SetActive(false);
			SnakeInStore.SetActive(true);
			CloseMenu ();
			// snakeBreak makes scStoreMan, on its next Update, jump to its run point and seven
			// seconds later destroy itself and the stored snake.
			_scStoreMan.snakeBreak = 1;
			usedIcoSnake = 1;
			asTek.Play();
		}
	}



	


	/// <summary>
	/// Hides the menu, shows ScreenTool and zeroes every Splace flag, so a later icon tap only
	/// selects until a placement script reopens the menu.
	/// </summary>
	public void CloseMenu()
	{
		unSelectAll();
		thisMenu.SetActive(false);


		SplaceAnbe = 0;
		SplaceBattery = 0;
		SplaceCat = 0;
		SplaceOil = 0;
		SplaceGear = 0;
		SplaceSbeel = 0;
		SplaceCageMpty = 0;
		SplaceCageFull = 0;
		SplacePin =0 ;
		SplaceSnake =0;


		ScreenTool.SetActive(true);

	}

	void unSelectAll()
	{
		txtAnbe.SetActive(false);
		txtBattery.SetActive(false);
		txtCat.SetActive(false);
		txtOil.SetActive(false);
		txtMony.SetActive(false);
		txtGear.SetActive(false);
		txtSbeel.SetActive(false);
		txtCageMpty.SetActive(false);
		txtCageFull.SetActive(false);
		txtPin.SetActive(false);
		txtSnake.SetActive(false);




		SicoAnbe = 0;
		SicoBattery = 0;
		SicoCat = 0;
		SicoOil = 0;
		SicoMony = 0;
		SicoGear = 0;
		SicoSbeel = 0;
		SicoCageMpty = 0;
		SicoCageFull = 0;
		SicoPin = 0;
		SicoSnake = 0;
	}



	public void inSave()
	{
		StartCoroutine(Timer1());
	
	}


	IEnumerator Timer1()

	{
		yield return new WaitForSeconds(1f);

		// For most items the exist check comes first and the used check second, so an item both
		// picked up and used ends with its icon hidden and its placed object shown.
		if(existIcoAnbe==1)
		{
			icoAnbe.SetActive(true);
		}

		if(usedIcoAnbe==1)
		{
			icoAnbe.SetActive(false);
			AnbeUsing.SetActive(true);
			placeAnbe.SetActive(false);
			_scChekerFly.PutAnbeOnRoof=1;
		}



		if(existIcoBattery==1)
		{
			icoBattery.SetActive(true);
		}

		if(usedIcoBattery==1)
		{
			icoBattery.SetActive(false);
			BatteryUsing.SetActive(true);
			placeBattery.SetActive(false);
			_scMachinBtn.hasBattery=1;
		}

		if(existIcoCat==1)
		{
			icoCat.SetActive(true);
		}

		if(usedIcoCat==1)
		{
			icoCat.SetActive(false);
		}

		if(existIcoOil==1)
		{
			icoOil.SetActive(true);
		}

		if(usedIcoOil==1)
		{
			icoOil.SetActive(false);
			placeOil.SetActive(false);
			_scMachinBtn.hasOil=1;
			OileAmper.GetComponent<Animator>().Play("anOilAmper");
		}

		if(existIcoMony==1)
		{
			icoMony.SetActive(true);
			arrow2.SetActive(true);
		}


		if(existIcoGear==1)
		{
			icoGear.SetActive(true);
		}

		if(usedIcoGear==1)
		{
			icoGear.SetActive(false);
			gearOnBox.SetActive(true);
			placeGear.SetActive(false);
			_scMachinBtn.hasGear=1;
		}



		// Sbeel works the other way round: hidden only when its flag is 0, matching the default of
		// 1.
		if (existIcoSbeel==0)
		{
			icoSbeel.SetActive(false);
		}



		if(existIcoCageMpty==1)
		{
			icoCageMpty.SetActive(true);

		}
		else
		{

			icoCageMpty.SetActive(false);
		}

		if(usedIcoCageMpty==1 && once1==1)
		{
			icoCageMpty.SetActive(false);
			CageMptyOnRoof.SetActive(true);
			placeCageMpty.SetActive(false);
			_scChekerFly.PutCageOnRoof=1;
			once1=0;
		}




		// A full cage overrides the empty one, hiding the empty cage icon and its spot even if set
		// just above.
		if (existIcoCageFull==1)
		{
			icoCageFull.SetActive(true);
			icoCageMpty.SetActive(false);
			placeCageMpty.SetActive(false);
			objparotmiss.SetActive(false);
		}


		if (usedIcoCageFull==1)
		{
			objparotmiss.SetActive(false);
			icoCageFull.SetActive(false);
		}



		if (existIcoPin==1)
		{
			icoPin.SetActive(true);
		}


		if (usedIcoPin==1)
		{
			icoPin.SetActive(false);
			objPin.SetActive(false);
		}



		if (existIcoSnake==1)
		{
			icoSnake.SetActive(true);
			objSnakeIntrap.SetActive(false);
		}

		if (usedIcoSnake==1)
		{
			icoSnake.SetActive(false);
			placeSnake.SetActive(false);
			SnakeInStore.SetActive(true);
			_scStoreMan.snakeBreak = 1;
		}

	}


}
