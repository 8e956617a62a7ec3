/*
 * Copies the game's progress flags from the listed scene components into one integer list held by
 * a config object and writes it with Game.save(); on the way back it reads the list into the same
 * fields and asks components to rebuild their scene state. Start restores automatically when
 * Game.load() reports a save. Save_data, load_data, delete_data and load_buyData are public entry
 * points for other scripts; scArrow2, for example, calls delete_data. The list is positional, so
 * slot numbers in Save_data and load_data must match field for field. All fields are assigned
 * before any inSave call runs.
 */
using UnityEngine;
using LaarafAmine;

public class Asave : MonoBehaviour {

    /// <summary>
    /// References to the components whose int fields form the save. None is assigned in this class,
    /// so each must be set from outside, in Unity typically through the Inspector, before Save_data
    /// or load_data runs.
    /// </summary>
    public scLuti _scLuti;
    public scLutiCord                       _scLutiCord;
    public scSnakeMan                       _scSnakeMan;
    public scOilMan                         _scOilMan;
    public scStoreMan                       _scStoreMan;
    public scTekAnbe                        _scTekAnbe;
    public scCat                            _scCat;
    public scMachinBtn                      _scMachinBtn;
    public scTekGear                        _scTekGear                  ;
    public scHidrolicOil                    _scHidrolicOil              ;
    public scArrow1                         _scArrow1                   ;
    public scMenuTool                       _scMenuTool                 ;
    public scDorBackyard                    _scDorBackyard              ;
    public scChekerFly						_scChekerFly;
    public scCage                           _scCage;
    public scCamParot                       _scCamParot;
    public scVendor                         _scVendor;
    public scCheckerTrapParot               _scCheckerTrapParot;
    public scTekSnake                       _scTekSnake;
    /// <summary>
    /// Holds the save list and performs load, save and delete. It is created per Asave instance, so
    /// no other Asave shares this object.
    /// </summary>
    private config Game = new config();

    /// <summary>
    /// Restores the saved game when the scene starts; with no save the game starts fresh.
    /// </summary>
    void Start()
    {
        // The bool from Game.load() decides whether to restore; load_data then calls Game.load()
        // again itself.
        if (Game.load())
            load_data();
    }

    void Update()
    {
       
    }



    /// <summary>
    /// Writes 121 values, slots 0 to 120, then persists them in one Game.save() call. Each Insert
    /// uses the next index in turn, so on a list that starts empty every value lands at its stated
    /// slot; for example, _scCat.existCat lands at 65.
    /// </summary>
    public void Save_data()
    {
        // Slots 0 to 9 hold the _scLuti fields.
        Game.data.int_data.Insert(0, _scLuti.t1Once);
        Game.data.int_data.Insert(1, _scLuti.t2Once);
        Game.data.int_data.Insert(2, _scLuti.t1playStart);
        Game.data.int_data.Insert(3, _scLuti.t3playStart);
        Game.data.int_data.Insert(4, _scLuti.l1playStart);
        Game.data.int_data.Insert(5, _scLuti.l2playStart);
        Game.data.int_data.Insert(6, _scLuti.endTalkOnce1);
        Game.data.int_data.Insert(7, _scLuti.endTalkOnce2);
        Game.data.int_data.Insert(8, _scLuti.jub);
        Game.data.int_data.Insert(9, _scLuti.existmony);
        // Slots 10 to 27 belong to _scLutiCord. Its t14Once is kept apart at slot 111, so moving
        // it into this run would shift every later slot and break existing saves read by
        // load_data.
        Game.data.int_data.Insert(10, _scLutiCord.t12Once);
        Game.data.int_data.Insert(11, _scLutiCord.t13playStart);
        Game.data.int_data.Insert(12, _scLutiCord.t14playStart);
        Game.data.int_data.Insert(13, _scLutiCord.lc1playStart);
        Game.data.int_data.Insert(14, _scLutiCord.lc2playStart);
        Game.data.int_data.Insert(15, _scLutiCord.lc3playStart);
        Game.data.int_data.Insert(16, _scLutiCord.endTalkOnce1);
        Game.data.int_data.Insert(17, _scLutiCord.endTalkOnce2);
        Game.data.int_data.Insert(18, _scLutiCord.endTalkOnce3);
        Game.data.int_data.Insert(19, _scLutiCord.once1);
        Game.data.int_data.Insert(20, _scLutiCord.once2);
        Game.data.int_data.Insert(21, _scLutiCord.once3);
        Game.data.int_data.Insert(22, _scLutiCord.once4);
        Game.data.int_data.Insert(23, _scLutiCord.once5);
        Game.data.int_data.Insert(24, _scLutiCord.jub);
        Game.data.int_data.Insert(25, _scLutiCord.existParot);
        Game.data.int_data.Insert(26, _scLutiCord.existCage);
        Game.data.int_data.Insert(27, _scLutiCord.existBattery);
        // Slots 28 to 36 hold _scSnakeMan.
        Game.data.int_data.Insert(28, _scSnakeMan.jub);
        Game.data.int_data.Insert(29, _scSnakeMan.once1);
        Game.data.int_data.Insert(30, _scSnakeMan.once2);
        Game.data.int_data.Insert(31, _scSnakeMan.once3);
        Game.data.int_data.Insert(32, _scSnakeMan.once4);
        Game.data.int_data.Insert(33, _scSnakeMan.once5);
        Game.data.int_data.Insert(34, _scSnakeMan.once6);
        Game.data.int_data.Insert(35, _scSnakeMan.once7);
        Game.data.int_data.Insert(36, _scSnakeMan.existSnake);
        // Slots 37 to 52 hold _scOilMan; its existCat and existOil sit at the tail, at 119 and
        // 120.
        Game.data.int_data.Insert(37, _scOilMan.jub);
        Game.data.int_data.Insert(38, _scOilMan.t7Once);
        Game.data.int_data.Insert(39, _scOilMan.t9Once);
        Game.data.int_data.Insert(40, _scOilMan.t7playStart);
        Game.data.int_data.Insert(41, _scOilMan.t8playStart);
        Game.data.int_data.Insert(42, _scOilMan.t9playStart);
        Game.data.int_data.Insert(43, _scOilMan.om1playStart);
        Game.data.int_data.Insert(44, _scOilMan.om2playStart);
        Game.data.int_data.Insert(45, _scOilMan.om3playStart);
        Game.data.int_data.Insert(46, _scOilMan.once1);
        Game.data.int_data.Insert(47, _scOilMan.once2);
        Game.data.int_data.Insert(48, _scOilMan.once3);
        Game.data.int_data.Insert(49, _scOilMan.once4);
        Game.data.int_data.Insert(50, _scOilMan.once5);
        Game.data.int_data.Insert(51, _scOilMan.endTalkOnce1);
        Game.data.int_data.Insert(52, _scOilMan.endTalkOnce2);
        // Slots 53 to 61 hold _scStoreMan.
        Game.data.int_data.Insert(53, _scStoreMan.jub);
        Game.data.int_data.Insert(54, _scStoreMan.once1);
        Game.data.int_data.Insert(55, _scStoreMan.once2);
        Game.data.int_data.Insert(56, _scStoreMan.once3);
        Game.data.int_data.Insert(57, _scStoreMan.once4);
        Game.data.int_data.Insert(58, _scStoreMan.once5);
        Game.data.int_data.Insert(59, _scStoreMan.once6);
        Game.data.int_data.Insert(60, _scStoreMan.once7);
        Game.data.int_data.Insert(61, _scStoreMan.snakeBreak);
        // Slots 62 to 65 hold _scTekAnbe and _scCat, and slots 66 to 70 hold the five _scMachinBtn
        // flags.
        Game.data.int_data.Insert(62, _scTekAnbe.finishTalk);
        Game.data.int_data.Insert(63, _scTekAnbe.once);
        Game.data.int_data.Insert(64, _scCat.canTek);
        Game.data.int_data.Insert(65, _scCat.existCat);
        Game.data.int_data.Insert(66, _scMachinBtn.hasOil);
        Game.data.int_data.Insert(67, _scMachinBtn.hasBattery);
        Game.data.int_data.Insert(68, _scMachinBtn.hasGear);
        Game.data.int_data.Insert(69, _scMachinBtn.once);
        Game.data.int_data.Insert(70, _scMachinBtn.machiniswork);
        // Slots 71 to 75 hold _scTekGear, _scHidrolicOil and _scArrow1. scArrow1's own Update
        // clears existBigbox once IseeLuti is 1, so a save can carry IseeLuti 1 with existBigbox
        // 0.
        Game.data.int_data.Insert(71, _scTekGear.canDoo);
        Game.data.int_data.Insert(72, _scTekGear.existGear);
        Game.data.int_data.Insert(73, _scHidrolicOil.existOil);
        Game.data.int_data.Insert(74, _scArrow1.IseeLuti);
        Game.data.int_data.Insert(75, _scArrow1.existBigbox);
        // Slots 76 to 97 hold _scMenuTool's icon flags in two parallel runs of eleven: existIco*
        // at 76 to 86 and usedIco* at 87 to 97, in the same item order. An item's used slot is
        // therefore its exist slot plus 11; for example, Oil is at 79 and 90.
        Game.data.int_data.Insert(76, _scMenuTool.existIcoAnbe);
        Game.data.int_data.Insert(77, _scMenuTool.existIcoBattery);
        Game.data.int_data.Insert(78, _scMenuTool.existIcoCat);
        Game.data.int_data.Insert(79, _scMenuTool.existIcoOil);
        Game.data.int_data.Insert(80, _scMenuTool.existIcoMony);
        Game.data.int_data.Insert(81, _scMenuTool.existIcoGear);
        Game.data.int_data.Insert(82, _scMenuTool.existIcoSbeel);
        Game.data.int_data.Insert(83, _scMenuTool.existIcoCageMpty);
        Game.data.int_data.Insert(84, _scMenuTool.existIcoCageFull);
        Game.data.int_data.Insert(85, _scMenuTool.existIcoPin);
        Game.data.int_data.Insert(86, _scMenuTool.existIcoSnake);
        Game.data.int_data.Insert(87, _scMenuTool.usedIcoAnbe);
        Game.data.int_data.Insert(88, _scMenuTool.usedIcoBattery);
        Game.data.int_data.Insert(89, _scMenuTool.usedIcoCat);
        Game.data.int_data.Insert(90, _scMenuTool.usedIcoOil);
        Game.data.int_data.Insert(91, _scMenuTool.usedIcoMony);
        Game.data.int_data.Insert(92, _scMenuTool.usedIcoGear);
        Game.data.int_data.Insert(93, _scMenuTool.usedIcoSbeel);
        Game.data.int_data.Insert(94, _scMenuTool.usedIcoCageMpty);
        Game.data.int_data.Insert(95, _scMenuTool.usedIcoCageFull);
        Game.data.int_data.Insert(96, _scMenuTool.usedIcoPin);
        Game.data.int_data.Insert(97, _scMenuTool.usedIcoSnake);
        // Slots 98 to 106 hold _scDorBackyard, _scChekerFly and the first two _scCage flags.
        Game.data.int_data.Insert(98, _scDorBackyard.once);
        Game.data.int_data.Insert(99, _scDorBackyard.open);
        Game.data.int_data.Insert(100, _scDorBackyard.havePin);
        Game.data.int_data.Insert(101, _scChekerFly.parotFly);
        Game.data.int_data.Insert(102, _scChekerFly.PutCageOnRoof);
        Game.data.int_data.Insert(103, _scChekerFly.PutAnbeOnRoof);
        Game.data.int_data.Insert(104, _scChekerFly.once);
        Game.data.int_data.Insert(105, _scCage.takeCagefromroof);
        Game.data.int_data.Insert(106, _scCage.useMptycage);
        // Slots 107 to 120 are a mixed tail from several components, with _scCage's once guards
        // placed between _scCamParot and _scMenuTool. New values belong after slot 120, at the
        // same index in both methods.
        Game.data.int_data.Insert(107, _scCamParot.once);
        Game.data.int_data.Insert(108, _scCage.once);
        Game.data.int_data.Insert(109, _scCage.once2);
        Game.data.int_data.Insert(110, _scMenuTool.once1);
        Game.data.int_data.Insert(111, _scLutiCord.t14Once);
        Game.data.int_data.Insert(112, _scVendor.once1);
        Game.data.int_data.Insert(113, _scVendor.once2);
        Game.data.int_data.Insert(114, _scVendor.once3);
        Game.data.int_data.Insert(115, _scVendor.t22playStart);
        Game.data.int_data.Insert(116, _scVendor.lm2playStart);
        Game.data.int_data.Insert(117, _scCheckerTrapParot.once2);
        Game.data.int_data.Insert(118, _scChekerFly.save);
        Game.data.int_data.Insert(119, _scOilMan.existCat);
        Game.data.int_data.Insert(120, _scOilMan.existOil);

        // Persists only after all 121 slots are filled, so an exception partway through never
        // reaches Game.save().
        Game.save();


    }



    /// <summary>
    /// Reads the 121 slots back into the fields they came from, then calls inSave on fourteen
    /// components so each can rebuild visible objects from its restored flags. The stored list
    /// needs at least 121 entries; indexing past its end throws, which skips the remaining fields
    /// and every inSave call.
    /// </summary>
    public void load_data()
    {
        // Calls Game.load() itself, so load_data also works when invoked directly rather than
        // through Start.
        Game.load();        
        // Slot numbers here mirror Save_data exactly; for example, int_data[65] goes back to
        // _scCat.existCat, matching its Insert at 65.
        _scLuti.t1Once = Game.GetData.int_data[0];
        _scLuti.t2Once = Game.GetData.int_data[1];
        _scLuti.t1playStart = Game.GetData.int_data[2];
        _scLuti.t3playStart = Game.GetData.int_data[3];
        _scLuti.l1playStart = Game.GetData.int_data[4];
        _scLuti.l2playStart = Game.GetData.int_data[5];
        _scLuti.endTalkOnce1 = Game.GetData.int_data[6];
        _scLuti.endTalkOnce2 = Game.GetData.int_data[7];
        _scLuti.jub = Game.GetData.int_data[8];
        _scLuti.existmony = Game.GetData.int_data[9];
        _scLutiCord.t12Once = Game.GetData.int_data[10];
        _scLutiCord.t13playStart = Game.GetData.int_data[11];
        _scLutiCord.t14playStart = Game.GetData.int_data[12];
        _scLutiCord.lc1playStart = Game.GetData.int_data[13];
        _scLutiCord.lc2playStart = Game.GetData.int_data[14];
        _scLutiCord.lc3playStart = Game.GetData.int_data[15];
        _scLutiCord.endTalkOnce1 = Game.GetData.int_data[16];
        _scLutiCord.endTalkOnce2 = Game.GetData.int_data[17];
        _scLutiCord.endTalkOnce3 = Game.GetData.int_data[18];
        _scLutiCord.once1 = Game.GetData.int_data[19];
        _scLutiCord.once2 = Game.GetData.int_data[20];
        _scLutiCord.once3 = Game.GetData.int_data[21];
        _scLutiCord.once4 = Game.GetData.int_data[22];
        _scLutiCord.once5 = Game.GetData.int_data[23];
        _scLutiCord.jub = Game.GetData.int_data[24];
        _scLutiCord.existParot = Game.GetData.int_data[25];
        _scLutiCord.existCage = Game.GetData.int_data[26];
        _scLutiCord.existBattery = Game.GetData.int_data[27];
        _scSnakeMan.jub = Game.GetData.int_data[28];
        _scSnakeMan.once1 = Game.GetData.int_data[29];
        _scSnakeMan.once2 = Game.GetData.int_data[30];
        _scSnakeMan.once3 = Game.GetData.int_data[31];
        _scSnakeMan.once4 = Game.GetData.int_data[32];
        _scSnakeMan.once5 = Game.GetData.int_data[33];
        _scSnakeMan.once6 = Game.GetData.int_data[34];
        _scSnakeMan.once7 = Game.GetData.int_data[35];
        _scSnakeMan.existSnake = Game.GetData.int_data[36];
        _scOilMan.jub = Game.GetData.int_data[37];
        _scOilMan.t7Once = Game.GetData.int_data[38];
        _scOilMan.t9Once = Game.GetData.int_data[39];
        _scOilMan.t7playStart = Game.GetData.int_data[40];
        _scOilMan.t8playStart = Game.GetData.int_data[41];
        _scOilMan.t9playStart = Game.GetData.int_data[42];
        _scOilMan.om1playStart = Game.GetData.int_data[43];
        _scOilMan.om2playStart = Game.GetData.int_data[44];
        _scOilMan.om3playStart = Game.GetData.int_data[45];
        _scOilMan.once1 = Game.GetData.int_data[46];
        _scOilMan.once2 = Game.GetData.int_data[47];
        _scOilMan.once3 = Game.GetData.int_data[48];
        _scOilMan.once4 = Game.GetData.int_data[49];
        _scOilMan.once5 = Game.GetData.int_data[50];
        _scOilMan.endTalkOnce1 = Game.GetData.int_data[51];
        _scOilMan.endTalkOnce2 = Game.GetData.int_data[52];
        _scStoreMan.jub = Game.GetData.int_data[53];
        _scStoreMan.once1 = Game.GetData.int_data[54];
        _scStoreMan.once2 = Game.GetData.int_data[55];
        _scStoreMan.once3 = Game.GetData.int_data[56];
        _scStoreMan.once4 = Game.GetData.int_data[57];
        _scStoreMan.once5 = Game.GetData.int_data[58];
        _scStoreMan.once6 = Game.GetData.int_data[59];
        _scStoreMan.once7 = Game.GetData.int_data[60];
        _scStoreMan.snakeBreak = Game.GetData.int_data[61];
        _scTekAnbe.finishTalk = Game.GetData.int_data[62];
        _scTekAnbe.once = Game.GetData.int_data[63];
        _scCat.canTek = Game.GetData.int_data[64];
        _scCat.existCat = Game.GetData.int_data[65];
        _scMachinBtn.hasOil = Game.GetData.int_data[66];
        _scMachinBtn.hasBattery = Game.GetData.int_data[67];
        _scMachinBtn.hasGear = Game.GetData.int_data[68];
        _scMachinBtn.once = Game.GetData.int_data[69];
        _scMachinBtn.machiniswork = Game.GetData.int_data[70];
        _scTekGear.canDoo = Game.GetData.int_data[71];
        _scTekGear.existGear = Game.GetData.int_data[72];
        _scHidrolicOil.existOil = Game.GetData.int_data[73];
        _scArrow1.IseeLuti = Game.GetData.int_data[74];
        _scArrow1.existBigbox = Game.GetData.int_data[75];
        // The icon flags come back as two runs of eleven, exist at 76 to 86 and used at 87 to 97,
        // with the same item order as in Save_data.
        _scMenuTool.existIcoAnbe = Game.GetData.int_data[76];
        _scMenuTool.existIcoBattery = Game.GetData.int_data[77];
        _scMenuTool.existIcoCat = Game.GetData.int_data[78];
        _scMenuTool.existIcoOil = Game.GetData.int_data[79];
        _scMenuTool.existIcoMony = Game.GetData.int_data[80];
        _scMenuTool.existIcoGear = Game.GetData.int_data[81];
        _scMenuTool.existIcoSbeel = Game.GetData.int_data[82];
        _scMenuTool.existIcoCageMpty = Game.GetData.int_data[83];
        _scMenuTool.existIcoCageFull = Game.GetData.int_data[84];
        _scMenuTool.existIcoPin = Game.GetData.int_data[85];
        _scMenuTool.existIcoSnake = Game.GetData.int_data[86];
        _scMenuTool.usedIcoAnbe = Game.GetData.int_data[87];
        _scMenuTool.usedIcoBattery = Game.GetData.int_data[88];
        _scMenuTool.usedIcoCat = Game.GetData.int_data[89];
        _scMenuTool.usedIcoOil = Game.GetData.int_data[90];
        _scMenuTool.usedIcoMony = Game.GetData.int_data[91];
        _scMenuTool.usedIcoGear = Game.GetData.int_data[92];
        _scMenuTool.usedIcoSbeel = Game.GetData.int_data[93];
        _scMenuTool.usedIcoCageMpty = Game.GetData.int_data[94];
        _scMenuTool.usedIcoCageFull = Game.GetData.int_data[95];
        _scMenuTool.usedIcoPin = Game.GetData.int_data[96];
        _scMenuTool.usedIcoSnake = Game.GetData.int_data[97];
        _scDorBackyard.once = Game.GetData.int_data[98];
        _scDorBackyard.open = Game.GetData.int_data[99];
        _scDorBackyard.havePin = Game.GetData.int_data[100];
        _scChekerFly.parotFly = Game.GetData.int_data[101];
        _scChekerFly.PutCageOnRoof = Game.GetData.int_data[102];
        _scChekerFly.PutAnbeOnRoof = Game.GetData.int_data[103];
        _scChekerFly.once = Game.GetData.int_data[104];
        _scCage.takeCagefromroof = Game.GetData.int_data[105];
        _scCage.useMptycage = Game.GetData.int_data[106];
        // _scCamParot, _scVendor, _scCheckerTrapParot and _scTekAnbe get their fields here but no
        // inSave call below, so restoring changes only their field values.
        _scCamParot.once = Game.GetData.int_data[107];
        _scCage.once = Game.GetData.int_data[108];
        _scCage.once2 = Game.GetData.int_data[109];
        _scMenuTool.once1 = Game.GetData.int_data[110];
        _scLutiCord.t14Once = Game.GetData.int_data[111];
        _scVendor.once1 = Game.GetData.int_data[112];
        _scVendor.once2 = Game.GetData.int_data[113];
        _scVendor.once3 = Game.GetData.int_data[114];
        _scVendor.t22playStart = Game.GetData.int_data[115];
        _scVendor.lm2playStart = Game.GetData.int_data[116];
        _scCheckerTrapParot.once2 = Game.GetData.int_data[117];
        _scChekerFly.save = Game.GetData.int_data[118];
        _scOilMan.existCat = Game.GetData.int_data[119];
        _scOilMan.existOil = Game.GetData.int_data[120];

        // inSave calls come after every field is assigned, so each one sees the full restored
        // state. scCage.inSave also writes _scLutiCord.jub and _scMenuTool.existIcoCageFull, after
        // those components' own inSave calls have already run.
        _scLuti.inSave();
        _scLutiCord.inSave();
        _scSnakeMan.inSave();
        _scOilMan.inSave();
        _scMachinBtn.inSave();
        _scTekGear.inSave();
        _scHidrolicOil.inSave();
        _scArrow1.inSave();
        _scMenuTool.inSave();
        _scDorBackyard.inSave();
        _scCat.inSave();
        _scCage.inSave();
        _scStoreMan.inSave();
        _scChekerFly.inSave();

    }

    /// <summary>
    /// Only removes the stored save through config; this method does not reset any component fields
    /// in the running scene.
    /// </summary>
    public void delete_data()
    {
        Game.Delete();
    }

    public void LoadplayerPos()
    {

    }

    /// <summary>
    /// Reloads the config's data but assigns no component fields, unlike load_data.
    /// </summary>
    public void load_buyData()
    {
        Game.load();
    }


}
