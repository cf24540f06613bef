// Builds each scene as a Unity scene file would hold it: the views with their panels of buttons (btn), texts (txt),
// images (img) and other controls, the fields set as in the inspector, and the game's scene objects. Art is blank.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scenes
{
	/// <summary>
	/// Raised by SceneManager.sceneLoaded, which Program.Start subscribes to. The Garage scene gets
	/// the menu views, and any other scene name is built as a level.
	/// </summary>
	public static void Build(Scene scene, LoadSceneMode mode)
	{
		if (scene.name == "Garage")
		{
			BuildGarage();
		}
		else
		{
			BuildLevel();
		}
	}

	private static void BuildGarage()
	{
		// GameMgr comes first in the Garage and gets no startPoint, so its Start does nothing
		// there.
		Make<GameMgr>("GameMgr");
		Shared();
		GameObject container = new GameObject("CarContainer");
		Children(container.transform, "CarPos Pos1 Pos2");
		Find<Transform>(container, "Pos1").localPosition = new Vector3(-10f, 0f, 0f);
		Find<Transform>(container, "Pos2").localPosition = new Vector3(10f, 0f, 0f);
		View<MenuView>("btnPlay(txtPlay) btnMore btnExit btnRate btnShare btnGame1 btnGame2", v => v.txt = Find<Text>(v, "txtPlay"));
		// A # count numbers its copies and ! starts a control hidden. For example, btnSign#7 gives
		// btnSign0 to btnSign6, and imgSign starts inactive together with everything nested in it.
		View<CarsView>("txtPlayerCoins txtCarName btnBack btnNext btnPreCar btnNextCar btnGetFreeCoins btnRate btnShare btnRank btnLevel btnSet"
			+ " btnGame1 btnGame2 imgLevel imgCarInfo(txtMaxSpeed imgSpeed txtAcc imgAcc txtBrake imgBrake txtMaxFuel imgFuel) imgCarInfoToPos"
			+ " txtCarCoin objLock(btnBuyCar) !imgBonus !imgSign(btnSign#7 txtSign#7 !imgGetSign#7 btnSignClose)", v =>
		{
			// These fields are set by reflection. Each name must match a non-public instance field
			// declared on CarsView, or GetField returns null and the call throws.
			foreach (string field in new[] { "CarPos", "Pos1", "Pos2" })
			{
				SetField(v, field, Find<Transform>(container, field));
			}
			SetField(v, "objLock", Find<RectTransform>(v, "objLock"));
		});
		// btn#10, txt#10 and imglocked#10 each give ten numbered slots, 0 to 9, and the lock
		// images start hidden.
		View<MapView>("txtPlayerCoins btnBack btnPlay btnShare btnRate imgSelectGameLevel(btn#10 txt#10 !imglocked#10 imgMapbg btnPreLevel btnNextLevel)"
			+ " !imgLoad(txtLoading)", v =>
		{
			v.carContatiner = container;
			v.Load = Find<Image>(v, "imgLoad").gameObject;
		});
		View<SetView>("imgSet(btnSound txtSound imgSound btnBlur txtBlur imgBlur dropCamera dropControl sliderMusic sliderSound btnClose)", v =>
		{
			v.dropCamera = Find<Dropdown>(v, "dropCamera");
			v.dropControl = Find<Dropdown>(v, "dropControl");
			v.musicSlider = Find<Slider>(v, "sliderMusic");
			v.soundSlider = Find<Slider>(v, "sliderSound");
		});
		View<ShareView>("txtTitle btnLeft btnRight btnYes btnNo btnClose");
		View<PopularizeView>("imgTGIcon imgTGXc txtTgName btnGame3 btnClose", v =>
		{
			v.TGIcon = Find<Image>(v, "imgTGIcon");
			v.TGXc = Find<Image>(v, "imgTGXc");
			// icons, xcs and tgNane are parallel arrays of two, in the same order as
			// PopularizeViewPresenter's store ids.
			v.icons = new[] { new Sprite { name = "icon0" }, new Sprite { name = "icon1" } };
			v.xcs = new[] { new Sprite { name = "xc0" }, new Sprite { name = "xc1" } };
			v.tgNane = new[] { "Drift Speed Racing", "Road Racing Car" };
		});
		View<TipView>("txtMessage");
	}

	/// <summary>
	/// GameMgr is built last so that its checkPoints array is complete. The HUD is kept in a
	/// variable because InputSystem takes its control groups from it.
	/// </summary>
	private static void BuildLevel()
	{
		Shared();
		GameView hud = View<GameView>("txtMinute txtSecond txtMilliSecond txtCheckPoint btnPause btnCamera btnRes btnControl btnGear(imgGear0 imgGear1)"
			+ " btnGearUp btnGearDown scrollbarGear ControlA(btnSteerLeft btnSteerRight btnFullA1 btnBrakeA1) ControlG(btnFullG btnBrakeG)"
			+ " ControlW(btnFullW btnBrakeW)", v => v.gearScrollbar = Find<Scrollbar>(v, "scrollbarGear"));
		View<PauseView>("btnResume btnMenu btnRestart btnSound btnBlur btnLevel btnRank btnGame1 btnGame2 !imgLoad(txtLoading)",
			v => v.Load = Find<Image>(v, "imgLoad").gameObject);
		View<OverView>("txtTitle txtCoins txtDef btnRank btnLevel btnRate btnShare btnRestart btnNext btnGame1 btnGame2 btnMenu !imgRate(btnClose btnRate2)");
		// This order sets the ControlType index: 0 is ControlA, 1 is ControlG and 2 is ControlW.
		Make<InputSystem>("InputSystem", i => i.controllers = Array.ConvertAll(new[] { "ControlA", "ControlG", "ControlW" }, n => Find<Transform>(hud, n).gameObject));
		List<CheckPoint> checkPoints = new List<CheckPoint>();
		// Three trigger gates across the track at z = 100, 200 and 300, each 30 wide, 10 high and
		// 2 deep.
		for (int i = 1; i <= 3; i++)
		{
			float distance = 100f * i;
			checkPoints.Add(Make<CheckPoint>("CheckPoint" + i, c =>
			{
				c.transform.position = new Vector3(0f, 0f, distance);
				BoxCollider box = c.gameObject.AddComponent<BoxCollider>();
				box.isTrigger = true;
				box.size = new Vector3(30f, 10f, 2f);
			}));
		}
		Make<GameMgr>("GameMgr", g =>
		{
			g.startPoint = new GameObject("StartPoint").transform;
			g.cameras = new[] { new GameObject("CameraChase"), new GameObject("CameraHood"), new GameObject("CameraTop") };
			g.checkPoints = checkPoints.ToArray();
		});
	}

	/// <summary>
	/// The scene objects of every scene: the sound, and the car prefabs in the GameContext.
	/// </summary>
	private static void Shared()
	{
		Make<SoundManager>("SoundManager");
		// The prefabs sit under an inactive holder, so their rigidbodies and CarControllers stay
		// out of play until GameMgr instantiates one.
		GameObject holder = new GameObject("Prefabs");
		holder.SetActive(false);
		// Built in CarManager.cars order, so prefabs[i] matches the car with id i, since the ids
		// run from 0 to 3 in order.
		Transform[] prefabs = Array.ConvertAll(CarManager.Instance.cars, car =>
		{
			GameObject prefab = new GameObject(car.name);
			prefab.transform.SetParent(holder.transform, false);
			prefab.AddComponent<Rigidbody>();
			prefab.AddComponent<BoxCollider>().size = new Vector3(2f, 1.5f, 4f);
			prefab.AddComponent<CarController>();
			return prefab.transform;
		});
		Make<GameContext>("GameContext", c => c.prefabs = prefabs);
	}

	/// <summary>
	/// A view on an active object, whose ViewObject is an inactive child panel built from the spec.
	/// </summary>
	private static T View<T>(string spec, Action<T> fields = null) where T : ViewMono, new()
	{
		// The view object is named after its type. Its panel and the fields are filled in before
		// Make activates the view, so Find can already reach the new controls.
		return Make<T>(typeof(T).Name, v =>
		{
			v.ViewObject = Child(v.transform, "Panel", false);
			Children(v.ViewObject.transform, spec);
			fields?.Invoke(v);
		});
	}

	/// <summary>
	/// Builds the object inactive, sets its fields, then activates it, so that Awake sees them as in Unity.
	/// </summary>
	private static T Make<T>(string name, Action<T> fields = null) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		fields?.Invoke(component);
		go.SetActive(true);
		return component;
	}

	/// <summary>
	/// Children from a spec of names: "a(b c)" nests b and c in a, "!a" starts inactive, "a#3" makes a0, a1 and a2.
	/// </summary>
	private static void Children(Transform parent, string spec)
	{
		// The stack holds the outer parents. ( makes the last child made the new parent, and )
		// restores the outer one. For a(b c) d, a goes under parent, b and c under a, then d back
		// under parent. After a # run, last is the final copy, so x#3(y) nests y in x2.
		Stack<Transform> parents = new Stack<Transform>();
		Transform last = parent;
		foreach (Match token in Regex.Matches(spec, @"[()]|[^\s()]+"))
		{
			if (token.Value == "(")
			{
				parents.Push(parent);
				parent = last;
			}
			else if (token.Value == ")")
			{
				parent = parents.Pop();
			}
			else
			{
				string name = token.Value.TrimStart('!');
				string[] parts = name.Split('#');
				// The text after # must be an integer, or int.Parse throws. a#0 makes nothing and
				// leaves last as it was.
				int count = parts.Length > 1 ? int.Parse(parts[1]) : 1;
				for (int i = 0; i < count; i++)
				{
					// Whether the child starts active is read from the raw token, because name has
					// already had its ! trimmed.
					last = Child(parent, parts.Length > 1 ? parts[0] + i : name, !token.Value.StartsWith("!")).transform;
				}
			}
		}
	}

	/// <summary>
	/// A UI element whose control is told by its name's prefix.
	/// </summary>
	private static GameObject Child(Transform parent, string name, bool active)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<RectTransform>().SetParent(parent, false);
		go.SetActive(active);
		// Prefixes are tested in this order. A name with none of them, such as objLock or
		// ControlA, gets only its RectTransform.
		if (name.StartsWith("btn"))
		{
			go.AddComponent<Button>();
		}
		else if (name.StartsWith("txt"))
		{
			go.AddComponent<Text>();
		}
		else if (name.StartsWith("img"))
		{
			go.AddComponent<Image>();
		}
		else if (name.StartsWith("drop"))
		{
			go.AddComponent<Dropdown>();
		}
		else if (name.StartsWith("slider"))
		{
			go.AddComponent<Slider>();
		}
		else if (name.StartsWith("scrollbar"))
		{
			go.AddComponent<Scrollbar>();
		}
		return go;
	}

	private static T Find<T>(Component root, string name) where T : Component
	{
		return Find<T>(root.gameObject, name);
	}

	private static T Find<T>(GameObject root, string name) where T : Component
	{
		// Searches inactive children too, since most panels start hidden. Returns the first
		// control with that name, or null if there is none.
		return Array.Find(root.GetComponentsInChildren<T>(true), c => c.name == name);
	}

	private static void SetField(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
