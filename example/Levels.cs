// The engine's part: builds the four levels as the scenes hold them, only the objects and
// components that the scripts look up or that a player taps. Audio clips and the background
// sprite are blank named placeholders.
using System;
using System.Reflection;
using UnityEngine;

static public class Levels
{
	/// <summary>
	/// Engine.Load uses a level's index in this list as Application.loadedLevel, so "menu" is 0,
	/// "cartoon" 1, "cartoon 1" 2 and "cartoon 2" 3.
	/// </summary>
	static public void Register ()
	{
		Engine.levels = new System.Collections.Generic.List<(string, Action)> {
			("menu", Menu),
			("cartoon", () => Duel(typeof(fire1), typeof(fire2), typeof(play_game))),
			("cartoon 1", () => Duel(typeof(fire1player), null, typeof(left_hand))),
			("cartoon 2", () => Duel(null, typeof(fire2player), typeof(right_hand))),
		};
	}

	/// <summary>
	/// Adds the components in the given order, after the Transform the GameObject constructor
	/// makes; each public AudioClip field of an added component gets a new clip named after the
	/// field, so a played clip prints as "sound" plus that field name.
	/// </summary>
	static GameObject Obj (string name, GameObject parent, params Type[] types)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in types) {
			Component c = go.AddComponent(t);
			foreach (FieldInfo f in t.GetFields())
				if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
		}
		return go;
	}

	static void Menu ()
	{
		GameObject cam = Obj("Main Camera", null, typeof(Camera), typeof(StartSceneArt));
		GameObject bg = Obj("background", null, typeof(SpriteRenderer));
		// The expected camera sizes in SplashCameraFitsTheArt are worked from this 20.48 by 15.36
		// size.
		bg.GetComponent<SpriteRenderer>().sprite = new Sprite { name = "background", bounds = new Bounds { size = new Vector3(20.48f, 15.36f, 0) } };
		cam.GetComponent<StartSceneArt>().background = bg.GetComponent<SpriteRenderer>();
		GameObject ui = Obj("UI Root", null, typeof(ExitEsc));
		Obj("play", ui, typeof(UISprite), typeof(BoxCollider), typeof(Animation), typeof(start_click), typeof(colorss));
		// Both mode buttons start with their colliders off, so tap refuses them until something
		// enables them; in the tests, tapping play does.
		Obj("1 player", ui, typeof(UILabel), typeof(BoxCollider), typeof(Animation)).GetComponent<BoxCollider>().enabled = false;
		Obj("2 players", ui, typeof(UILabel), typeof(BoxCollider), typeof(Animation), typeof(play_game)).GetComponent<BoxCollider>().enabled = false;
		Obj("left hand", ui, typeof(UILabel), typeof(BoxCollider), typeof(left_hand));
		Obj("right hand", ui, typeof(UILabel), typeof(BoxCollider), typeof(right_hand));
		Obj("loading", ui, typeof(UISprite), typeof(LoadingDotsRotate));
	}

	// fire1 or fire2 null: that side is the bot's, with no block and no fire button.
	static void Duel (Type fire1, Type fire2, Type finish)
	{
		// Objects are made in this order, and the engine runs Awake, Start and Update in the same
		// order, walking Engine.objects front to back; the Cube has only a Transform, whose x the
		// tests read.
		Obj("Cube", Obj("cartoon", null, typeof(Animation)));
		Obj("Cowboy1", null, typeof(Animator));
		Obj("Cowboy_2", null, typeof(Animator));
		Obj("CowboyTest", null, typeof(Animator));
		GameObject ui = Obj("UI Root", null, typeof(ExitEsc));
		// Deactivating tutorial makes every child inactive in hierarchy, so GameObject.Find
		// returns null for each of them.
		GameObject tut = Obj("tutorial", ui);
		Obj("Label2", tut, typeof(UILabel));
		Obj("Label3", tut, typeof(UILabel));
		Obj("play_label", tut, typeof(UILabel));
		Obj("close_tut", tut, typeof(UISprite), typeof(BoxCollider), typeof(close_tut));
		foreach (string n in new[] { "tutor_swipe", "finger1", "tutor_swipe1", "finger2" })
			Obj(n, tut, typeof(UISprite), typeof(Animation));
		Obj("arrow1", tut, typeof(UISprite), typeof(BoxCollider), typeof(left_clicked));
		Obj("arrow2", tut, typeof(UISprite), typeof(BoxCollider), typeof(right_click));
		Obj("back", ui, typeof(AudioSource), typeof(back));
		Obj("start_label", ui, typeof(UILabel));
		Obj("dark", ui, typeof(Animation));
		Obj("swipe1", ui, typeof(UISprite), typeof(BoxCollider), typeof(trig1));
		Obj("swipe2", ui, typeof(UISprite), typeof(BoxCollider), typeof(trig2));
		Obj("tutrep", ui, typeof(BoxCollider), typeof(tutrep));
		if (fire1 != null) Obj("block1", ui, typeof(AudioSource), typeof(BoxCollider), typeof(lose1));
		if (fire2 != null) Obj("block2", ui, typeof(AudioSource), typeof(BoxCollider), typeof(lose2));
		if (fire1 != null) Obj("fire1", ui, typeof(BoxCollider), fire1);
		if (fire2 != null) Obj("fire2", ui, typeof(BoxCollider), fire2);
		// finish is the script type that the menu's button for this level carries; in the
		// two-player test, tapping finish_label loads the level again.
		Obj("finish_label", ui, typeof(UILabel), typeof(BoxCollider), finish);
	}
}
