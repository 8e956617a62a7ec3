/*
 * Handles taking the empty cage and later the full cage from the roof. Both actions set icon flags
 * on scMenuTool, and the roof pickup also sets scLutiCord.jub. inSave replays the same effects
 * after Asave restores takeCagefromroof and useMptycage, and once and once2 keep each replay to a
 * single run.
 */
using UnityEngine;
using System.Collections;



public class scCage : MonoBehaviour {
    public scClickAction _Panel;
    public scLutiCord _scLutiCord;
    public GameObject IcoCageMpty;
    public GameObject IcoCageFull;
    public GameObject parotMissFree;
    public GameObject Cage;
    public GameObject Cage2;
    public scChekerFly _scChekerFly;
    public AudioSource asTek;
    public scMenuTool _scMenuTool;
    public int takeCagefromroof;
    public int useMptycage;
    public int once=1;
    public int once2=1;




    public void UseCage()
      {
           // Acts only when the last click was "cageBody" and _scLutiCord.endTalkOnce2 is 0.
           if (_Panel.myclick == "cageBody" && _scLutiCord.endTalkOnce2 == 0)
              {
                   asTek.Play();
                   IcoCageMpty.SetActive(true);
                   _scMenuTool.existIcoCageMpty = 1;
                   useMptycage = 1;
                   Cage.SetActive(false);
               }
        }

      public void TekCageFromRoof()
       {
         // Requires the click "cageBody2" and _scChekerFly.parotFly set to 1. Clearing useMptycage
         // means a later restore shows only the full cage icon.
         if (_Panel.myclick == "cageBody2" && _scChekerFly.parotFly == 1)
           {
                   asTek.Play();
                   IcoCageFull.SetActive(true);
                   _scLutiCord.jub = 1;
                   _scMenuTool.existIcoCageFull = 1;
                   useMptycage = 0;
                   takeCagefromroof = 1;
                   Cage2.SetActive(false);
           }
       }

       public void inSave()
       {
                // Asave stores once in slot 108, so a save made after this block has run restores
                // once as 0, and the block is skipped on that later load.
                if (takeCagefromroof==1&&once==1)
            {
                    IcoCageFull.SetActive(true);
                    _scLutiCord.jub = 1;
                    _scMenuTool.existIcoCageFull = 1;
                    Cage2.SetActive(false);
                    Cage.SetActive(false);
                    parotMissFree.SetActive(false);
                    once=0;
            }

                    if (useMptycage == 1&&once2==1)
           {
                    IcoCageMpty.SetActive(true);
                    _scMenuTool.existIcoCageMpty = 1;
                    Cage.SetActive(false);
                    once2=0;
           }

               // Hides the cage objects and parotMissFree again 2 seconds later, whatever enables
               // them in between.
               if (takeCagefromroof==1)
            {
                StartCoroutine(Timer());
            }
    }

IEnumerator Timer ()
    {
		yield return new WaitForSeconds (2);
        parotMissFree.SetActive(false);
        Cage2.SetActive(false);
        Cage.SetActive(false);
	}
}
