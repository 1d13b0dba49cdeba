// The scene the scripts expect, built in code as Unity's editor would have saved it: objects, components,
// inspector fields, named children, colliders, pool prefabs, the camera and placeholder clips.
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

	/// <summary>A clickable object: a sprite with a box collider of the given size.</summary>
	static BoxCollider Button(string name, Transform parent, float x, float y, float w = 1, float h = 0.5f)
	{
		GameObject go = Sprite(name, parent, name, x, y).gameObject;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 0.1f);
		return box;
	}

	static AnimationClip Clip(string name) { return new AnimationClip { name = name }; }

	static AudioClip[] Clips(string prefix, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip { name = prefix + "_" + i };
		return clips;
	}

	static GameObject Inactive(GameObject go) { go.SetActive(false); return go; }

	public static List<GameObject> Build()
	{
		List<GameObject> roots = new List<GameObject>();

		GameObject camera = Obj("Main Camera", null, 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		roots.Add(camera);

		roots.Add(Obj("JalreToInit", null).AddComponent<JalreToInit>().gameObject);
		roots.Add(Obj("LogRouter", null).AddComponent<LogRouter>().gameObject);

		SpawnPool pool = new SpawnPool("CardSpawner");
		GameObject spawner = Obj("CardSpawner", null, 0, 0, 50);
		roots.Add(spawner);
		pool.RegisterPrefab("Shout", () => BuildShout());

		roots.Add(BuildLoading());
		roots.Add(BuildTableEffect());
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

	static GameObject BuildTableEffect()
	{
		GameObject effect = Obj("TableEffect", null, 0, 0, 0);
		Transparency transparency = effect.AddComponent<Transparency>();
		transparency.frameSprite = Sprite("Frame", effect.transform, "Effect_Frame");
		transparency.ribbonSprite = Sprite("Ribbon", effect.transform, "Effect_Ribbon");
		transparency.textSprite = Sprite("Text", effect.transform, "Effect_Text");
		transparency.alphaValue = 1;
		return effect;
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
}
