// The start: does the host's part, which the engine and the editor's scenes do for the game. It
// builds scenes 0, 1 and 2 and wires their objects, and turns typed commands into the player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// The object a script sits on (script=object) or a field stands for (field or script.field=object),
	/// where it is not the one named after it.
	/// </summary>
	static readonly Dictionary<string, string> Names = (
		"scLuti=LutiBody scLutiCord=CordLutyBody scOilMan=oilManBody scSnakeMan=snakeManBody " +
		"scStoreMan=storeManBody scVendor=vendorBody scMachinKL=machinKL scMachinBtn=machinBtn scMony=mony " +
		"scSanjag=Sanjag scTekAnbe=AnbeToGive scTekSnake=snakeIsTrap scArrow2=arrow2 scCureShowHile=playerFPS " +
		"cam=camPlayer PlayerCam=camPlayer Dis1=camPlayer player=camPlayer scArrow1.Dis2=LutiBody " +
		"scMachinKL.Dis2=machinKL lutiCam=camLuti waterCam=camWater icoSebil=icoSbeel icoSanjag=icoPin " +
		"thisMenu=ToolMenu MenuTool=ToolMenu placeAnbe=PTUAnbe placeBattery=PTUBattery placeOil=PTUOil " +
		"placeGear=PTUGear placeCageMpty=PTUCageMpty placeSnake=PTUSnake anbeOnRoof=AnbeUsing " +
		"CageMptyOnRoof=cageBody2 cageOnRoof=cageBody2 Cage2=cageBody2 objparotmiss=parotInCageOnRoof " +
		"parotMissFree=parotInCageOnRoof objSnakeIntrap=snakeIsTrap scCage.Cage=cageBody missCat=Cat " +
		"oil=HidrolicOil Gear=StarOnTable objPin=Sanjag").Split(' ').Select(pair => pair.Split('='))
		.ToDictionary(pair => pair[0], pair => pair[1], StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Hidden when their scene starts, besides every txt label, every icon but icoSbeel and every
	/// camera but camMenu and camPlayer.
	/// </summary>
	static readonly HashSet<string> Hidden = new HashSet<string>((
		"StoreMenu settingMenu ResetMenu AboutMenu PauseMenu TutorialMenu BuySuccesMenu HelpWalkMenu " +
		"ToolMenu cf2Panel btnPause btnHelpGame playerFPS cure mony arrow2 HidrolicOil objCat snakeIsTrap " +
		"Water AnbeUsing BatteryUsing gearOnBox cageBody2 SnakeInStore parotInCageOnRoof objParot cage " +
		"backBtn img1 img2 img3 img4 img5 img6 nos1 nos2").Split(' '), StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// What the action button calls, in order, after scClickAction.myClickAction.
	/// </summary>
	static readonly string[] ClickHandlers = (
		"scLuti.LutiTalk scLutiCord.LutiCordTalk scLutiCord.TekBattery scOilMan.OilManTalk " +
		"scSnakeMan.SnakeManTalk scStoreMan.StoreManTalk scVendor.VendorTalk scMachinKL.MachinKL " +
		"scMachinBtn.MachinBTN scCage.UseCage scCage.TekCageFromRoof scCat.TekCat scDor1.OpenDor1 " +
		"scDorBackyard.OpenDorBackyard scDorMachinRoom.OpenDorMachinRoom scGearBox.OpenDorGearBox " +
		"scHidrolicOil.TekOil scMony.TekMony scSanjag.TekPin scTekAnbe.GiveFreeAnbe scTekGear.TekGear " +
		"scTekSnake.TekSnake scPlaceAnbe.UIPAnbe scPlaceGear.UIPGear scPlaceSnake.UIPSnake " +
		"scPlaceToBattery.UIPBattery scPlaceToOile.UIPOil scPlaceToUse.UIPmptyCage").Split(' ');

	/// <summary>
	/// A new game: nothing bought yet, scene 0 loaded.
	/// </summary>
	public static void Start()
	{
		PlayerPrefs.DeleteAll();
		Engine.quit = false;
		Engine.sceneBuilder = Build;
		Engine.LoadScene(0);
	}

	/// <summary>
	/// One command, then one frame (wait runs its own).
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = words.ElementAtOrDefault(1);
		switch (words.FirstOrDefault())
		{
			case null:
				return;
			case "press":
				string notNumber = words.Skip(2).FirstOrDefault(word => !int.TryParse(word, out _));
				if (notNumber != null)
				{
					Engine.Say("no number " + notNumber);
					return;
				}
				Press(name, words.Skip(2).Select(word => (object)int.Parse(word)).ToArray());
				break;
			case "click":
				if (Controls())
					Click(name);
				break;
			case "walk":
				if (Controls() && Walk(name, 0))
					Enter(Find(name));
				break;
			case "key":
				if (Enum.TryParse(name, out KeyCode key))
					Engine.keys.Add(key);
				else
					Engine.Say("no key " + name);
				break;
			case "wait":
				if (!double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
				{
					Engine.Say(("no number " + name).Trim());
					return;
				}
				for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--)
					Engine.Frame();
				return;
			case "get":
				foreach (string item in words.Skip(1))
					Get(item);
				break;
			default:
				Engine.Say("no command " + words[0]);
				break;
		}
		Engine.Frame();
	}

	public static GameObject Find(string name) =>
		Engine.objects.Find(obj => string.Equals(obj.name, name, StringComparison.OrdinalIgnoreCase));

	public static MonoBehaviour Script(string type) => Engine.Behaviours().Find(script => script.GetType().Name == type);

	public static T Script<T>() where T : MonoBehaviour => (T)Script(typeof(T).Name);

	static void Build(int scene)
	{
		Type[] ends = { typeof(scBakeFromResetScene), typeof(scBackFromEndScene) };
		if (scene == 0)
			// Click targets that no field names, or names in another case.
			foreach (string name in "Box43 DorMachinRoom Box130 Box161 Battery Cat".Split(' '))
				Make(name);
		foreach (Type type in typeof(Pay).Assembly.GetTypes())
			if (type.IsSubclassOf(typeof(MonoBehaviour)) && (scene == 0 ? !ends.Contains(type) : type == ends[scene - 1]))
				Make(Names.GetValueOrDefault(type.Name, type.Name)).AddComponent(type);
		foreach (MonoBehaviour script in Engine.Behaviours())
			foreach (FieldInfo field in script.GetType().GetFields())
				Wire(script, field);
		foreach (GameObject obj in Engine.objects)
			if (StartsHidden(obj.name.ToLowerInvariant()))
				obj.SetActive(false);
		if (scene != 0)
			return;
		Find("AnbeToGive").AddComponent<MeshRenderer>();
		Script<Pay>().products = new[] { NonConsumable("full_game"), NonConsumable("help_walk") };
		// The paywall stands across the way to arrow2, which stands past everything else.
		int end = Engine.objects.Count;
		GameObject wall = Find("buyWall");
		wall.GetComponent<Collider>().isTrigger = false;
		wall.transform.position = new Vector3(10 * end, 0, 0);
		Find("arrow2").transform.position = new Vector3(10 * (end + 1), 0, 0);
	}

	static Products NonConsumable(string id) => new Products { id = id, Type = Products.productType.NonConsumable };

	static bool StartsHidden(string name) =>
		Hidden.Contains(name) || name.StartsWith("txt") || (name.StartsWith("ico") && name != "icosbeel")
		|| (name.StartsWith("cam") && name != "cammenu" && name != "camplayer");

	/// <summary>
	/// The object of that name, made on first use, each at its own place 10 units apart on one line,
	/// with an Animator and a trigger box of size 1.
	/// </summary>
	static GameObject Make(string name)
	{
		GameObject obj = Find(name);
		if (obj == null)
		{
			obj = new GameObject(name);
			obj.transform.position = new Vector3(10 * Engine.objects.Count, 0, 0);
			obj.AddComponent<Animator>();
			obj.AddComponent<Collider>().isTrigger = true;
		}
		return obj;
	}

	/// <summary>
	/// A script field gets the scene's one instance of its type; an object or component field gets
	/// the object that it names, with the component its type needs.
	/// </summary>
	static void Wire(MonoBehaviour script, FieldInfo field)
	{
		Type type = field.FieldType;
		if (type.IsSubclassOf(typeof(MonoBehaviour)))
			field.SetValue(script, Script(type.Name));
		else if (type == typeof(GameObject) || type.IsSubclassOf(typeof(Component)))
		{
			GameObject obj = Make(Names.GetValueOrDefault(script.GetType().Name + "." + field.Name)
				?? Names.GetValueOrDefault(field.Name, field.Name));
			object value = type == typeof(GameObject) ? obj : obj.GetComponent(type) ?? obj.AddComponent(type);
			if (value is AudioSource source)
				// The sound assets are missing: a silent clip of 2 s.
				source.clip = new AudioClip { name = "silence", length = 2 };
			field.SetValue(script, value);
		}
	}

	static void Press(string button, object[] args)
	{
		string[] parts = (button ?? "").Split('.');
		MonoBehaviour script = Script(parts[0]);
		if (parts.Length != 2 || script == null || !Engine.Send(script, parts[1], args))
			Engine.Say("no button " + button);
	}

	/// <summary>
	/// Walks up to the object, if one is named, then presses the action button.
	/// </summary>
	static void Click(string name)
	{
		if (name != null && !Walk(name, 1))
			return;
		var action = Script<scClickAction>();
		action.myClickAction();
		if (action.myclick == "notxt")
			Engine.Say("nothing to click here");
		foreach (string[] handler in ClickHandlers.Select(handler => handler.Split('.')))
		{
			MonoBehaviour script = Script(handler[0]);
			if (script != null)
				Engine.Send(script, handler[1]);
		}
	}

	/// <summary>
	/// Moves the player's camera to stop units before the object, facing it; false when the object is
	/// unknown or an active solid collider is in the way, before which the walk stops.
	/// </summary>
	static bool Walk(string name, float stop)
	{
		GameObject target = Find(name);
		if (target == null)
		{
			Engine.Say("no object " + name);
			return false;
		}
		Transform player = Find("camPlayer").transform;
		Vector3 way = target.transform.position - player.position;
		player.LookAt(target.transform.position);
		if (Physics.Raycast(player.position, player.forward, out RaycastHit wall, way.magnitude - stop, true))
		{
			player.position = player.position + player.forward * (wall.distance - 0.5f);
			Engine.Say(wall.transform.name + " is in the way");
			return false;
		}
		player.position = target.transform.position - player.forward * stop;
		return true;
	}

	static void Enter(GameObject obj)
	{
		if (obj.activeSelf && obj.GetComponent<Collider>().isTrigger)
			foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
				Engine.Send(script, "OnTriggerEnter", Find("camPlayer").GetComponent<Collider>());
	}

	static bool Controls()
	{
		GameObject panel = Find("cf2Panel");
		bool shown = panel != null && panel.activeSelf;
		if (!shown)
			Engine.Say("the on-screen controls are hidden");
		return shown;
	}

	/// <summary>
	/// Says whether an object is shown, or a script field's value.
	/// </summary>
	static void Get(string item)
	{
		string[] parts = item.Split('.');
		if (parts.Length == 2)
		{
			MonoBehaviour script = Script(parts[0]);
			FieldInfo field = script?.GetType().GetField(parts[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Say(field == null ? "no field " + item : item + " = " + field.GetValue(script));
		}
		else
		{
			GameObject obj = Find(item);
			Engine.Say(obj == null ? "no object " + item : item + (obj.activeSelf ? " shown" : " hidden"));
		}
	}
}
