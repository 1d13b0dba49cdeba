// The scene the scripts expect, built in code as Unity's editor would have saved it: objects, components,
// inspector fields, named children, colliders, pool prefabs, the camera and placeholder clips.
// Roots load in list order (JalreToInit, LogRouter, GameManager first). The camera is orthographic, size 5.4
// (1080 pixels at 100 per unit), at z -100 so the scripts' viewport anchors at depth 100 land on z 0.
// Nearer (smaller z) colliders win a tap: table 0, hand cards 0..-12, hand-type bar -15, middle buttons -20,
// round-end screen -30, dialog mask -45, dialog and profile -50.
using System;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public static partial class Scene
{
	/// <summary>Makes a named child (or root when parent is null) at a local position.</summary>
	static GameObject Obj(string name, Transform parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(string name, Transform parent, float x = 0, float y = 0, float z = 0) where T : Component, new()
	{
		return Obj(name, parent, x, y, z).AddComponent<T>();
	}

	static tk2dSprite Sprite(string name, Transform parent, string spriteName = null, float x = 0, float y = 0)
	{
		tk2dSprite sprite = Add<tk2dSprite>(name, parent, x, y);
		if (spriteName != null) sprite.SetSprite(spriteName);
		return sprite;
	}

	static TextMesh Text(string name, Transform parent, string text = "", float x = 0, float y = 0)
	{
		TextMesh mesh = Add<TextMesh>(name, parent, x, y);
		mesh.text = text;
		return mesh;
	}

	/// <summary>A label with a "Shadow" copy as its child (the scripts copy a label's text into its children).</summary>
	static TextMesh Shadowed(string name, Transform parent, float x = 0, float y = 0)
	{
		TextMesh mesh = Text(name, parent, "", x, y);
		Text("Shadow", mesh.transform, "", 0.03f, -0.03f);
		return mesh;
	}

	/// <summary>A clickable object: a sprite with a box collider of the given size.</summary>
	static BoxCollider Button(string name, Transform parent, float x, float y, float w = 1, float h = 0.5f)
	{
		GameObject go = Sprite(name, parent, name, x, y).gameObject;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 0.1f);
		return box;
	}

	static AnimationClip Clip(string name) { return new AnimationClip { name = name }; }

	/// <summary>An Animation holding placeholder clips; nothing plays until a script asks.</summary>
	static Animation Anim(GameObject go, params string[] clipNames)
	{
		Animation anim = go.AddComponent<Animation>();
		anim.playAutomatically = false;
		foreach (string clipName in clipNames) anim.AddClip(Clip(clipName), clipName);
		return anim;
	}

	static AudioClip[] Clips(string prefix, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip { name = prefix + "_" + i };
		return clips;
	}

	static GameObject Inactive(GameObject go) { go.SetActive(false); return go; }

	static void Scale(Transform t, float s) { t.localScale = new Vector3(s, s, 1); }

	public static List<GameObject> Build()
	{
		List<GameObject> roots = new List<GameObject>();

		GameObject camera = Obj("Main Camera", null, 0, 0, -100);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographicSize = 5.4f;
		roots.Add(camera);

		roots.Add(Obj("JalreToInit", null).AddComponent<JalreToInit>().gameObject);
		roots.Add(Obj("LogRouter", null).AddComponent<LogRouter>().gameObject);

		GameObject managers = Obj("GameManager", null);
		GameManager gameManager = managers.AddComponent<GameManager>();
		roots.Add(managers);

		SpawnPool pool = new SpawnPool("CardSpawner");
		GameObject spawner = Obj("CardSpawner", null, 0, 0, 50);
		roots.Add(spawner);
		pool.group = spawner.transform;
		pool.RegisterPrefab("Shout", () => BuildShout());
		pool.RegisterPrefab("Card", BuildCard);

		GameObject menu = BuildMenu();
		GameObject table = BuildTable(gameManager, spawner.transform, out GamePlayManager gamePlay);
		GameObject dialog = BuildDialog(gamePlay);
		gameManager.popUpMessage = dialog.transform.FindChild("PopUpMessage").GetComponent<PopUpMessage>();
		GameObject gameOver = BuildGameOver(gameManager, gamePlay, spawner.transform);
		GameObject profile = BuildProfile(out PersonalInfoManager personalInfo);

		gameManager.gamePlayManager = gamePlay;
		gameManager.gameOverManager = gameOver.GetComponent<GameOverManager>();
		gameManager.levelManager = managers.AddComponent<LevelManager>();
		gameManager.titlesManager = managers.AddComponent<TitlesManager>();
		gameManager.purchaseManager = managers.AddComponent<PurchaseManager>();
		gameManager.menuManager = managers.AddComponent<MenuManager>();
		gameManager.menuManager.menu_Obj = menu;
		gameManager.menuManager.personalInfo_Manager = personalInfo;
		gameManager.gamePlay_Obj = table;
		gameManager.effectClips = Clips("Effect", 2);

		roots.Add(menu);
		roots.Add(table);
		roots.Add(gameOver);
		roots.Add(dialog);
		roots.Add(profile);
		roots.Add(BuildLoading());
		return roots;
	}

	static GameObject BuildLoading()
	{
		GameObject parent = Obj("LoadingScreen", null, 0, 0, 0);
		Loading loading = Add<Loading>("Loading", parent.transform);
		loading.spade_Sprite = Sprite("Spade", loading.transform, "Loading_Spade");
		loading.heart_Sprite = Sprite("Heart", loading.transform, "Loading_Heart");
		loading.club_Sprite = Sprite("Club", loading.transform, "Loading_Club");
		loading.diamond_Sprite = Sprite("Diamond", loading.transform, "Loading_Diamond");
		loading.spade_Color = new Color(0.2f, 0.2f, 0.2f, 1);
		loading.heart_Color = new Color(0.9f, 0.1f, 0.1f, 1);
		loading.club_Color = new Color(0.1f, 0.5f, 0.2f, 1);
		loading.diamond_Color = new Color(0.9f, 0.5f, 0.1f, 1);
		return parent;
	}

	static Transform BuildShout()
	{
		// Built inactive, as a prefab is instanced: the pool's activation plays its clip.
		GameObject shout = Inactive(Obj("Shout", null));
		Sprite("Text", shout.transform, "Shout_Text");
		Animation anim = shout.AddComponent<Animation>();
		anim.AddClip(Clip("Shout"), "Shout");
		shout.AddComponent<Shouts>();
		return shout.transform;
	}

	/// <summary>How far Card_Up raises a hand card's "Card" child.</summary>
	const float CardRaise = 0.4f;

	/// <summary>
	/// The pool's "Card": a root holding the "Card" child the scripts look up (sprite, collider, Cards, tag "Card",
	/// Card_Up/Card_Down moving its local y only, as cards are matched by world x) with Number, Suit and face Suit_A.
	/// </summary>
	static Transform BuildCard()
	{
		GameObject card = Inactive(Obj("Card", null));
		GameObject face = Obj("Card", card.transform);
		face.tag = "Card";
		face.AddComponent<tk2dSprite>().SetSprite("card");
		face.AddComponent<BoxCollider>().size = new Vector3(2.45f, 3.5f, 1);
		face.AddComponent<Cards>();
		Animation anim = Anim(face);
		foreach (string move in new[] { "Card_Up", "Card_Down" }) anim.AddClip(new AnimationClip { name = move, length = 0.15f }, move);
		anim.SetEndState("Card_Up", t => t.localPosition = new Vector3(t.localPosition.x, CardRaise, t.localPosition.z));
		anim.SetEndState("Card_Down", t => t.localPosition = new Vector3(t.localPosition.x, 0, t.localPosition.z));
		Sprite("Number", face.transform, null, -0.85f, 1.3f);
		Sprite("Suit", face.transform, null, -0.85f, 0.75f);
		Sprite("Suit_A", face.transform, null, 0.2f, -0.3f);
		return card.transform;
	}
}
