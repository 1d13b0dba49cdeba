// The table: GameManager.gamePlay_Obj ("GamePlay") holding the GamePlayManager and everything its inspector
// fields point at. GamePlayManager.Awake places the anchored parts (seats, bars, tables, corners) itself and
// then hides "GamePlay"; the menu shows it again. Only the tables' fixed children live under the tables.
using System;
using UnityEngine;

public static partial class Scene
{
	static GameObject BuildTable(GameManager gameManager, Transform spawner, out GamePlayManager gpm)
	{
		GameObject table = Obj("GamePlay", null);
		Transform root = table.transform;
		GameObject managerObj = Obj("GamePlayManager", root);
		gpm = managerObj.AddComponent<GamePlayManager>();
		gpm.gameManager = gameManager;
		gpm.spawnerTransform = spawner;
		gpm.currentBetCounts = 1;

		gpm.button_AudioPlayer = Add<AudioSource>("ButtonAudio", managerObj.transform);
		gpm.gameplay_AudioPlayer = Add<AudioSource>("GameplayAudio", managerObj.transform);
		gpm.cpu_1_AudioPlayer = Add<AudioSource>("CPU_1_Audio", managerObj.transform);
		gpm.cpu_2_AudioPlayer = Add<AudioSource>("CPU_2_Audio", managerObj.transform);
		gpm.cpu_3_AudioPlayer = Add<AudioSource>("CPU_3_Audio", managerObj.transform);
		gpm.player_AudioPlayer = Add<AudioSource>("PlayerAudio", managerObj.transform);
		gpm.woman_1 = Clips("woman_1", 12);
		gpm.woman_2 = Clips("woman_2", 10);
		gpm.man_1 = Clips("man_1", 14);
		gpm.man_2 = Clips("man_2", 9);
		gpm.effectClip_Player = Clip("Effect_Player");
		gpm.effectClip_Cpu_1 = Clip("Effect_CPU_1");
		gpm.effectClip_Cpu_2 = Clip("Effect_CPU_2");
		gpm.effectClip_Cpu_3 = Clip("Effect_CPU_3");
		gpm.effectClip_Dragon = Clip("Effect_Dragon");

		// Background and level decorations (no colliders).
		gpm.mainBackgroundSprite = Add<tk2dTiledSprite>("Background", root, 0, 0, 10);
		gpm.mainBackgroundSprite.SetSprite("background");
		gpm.light_Transform = Sprite("Light", root, "light").transform;
		gpm.light_Transform.localPosition = new Vector3(0, 0, 9);
		gpm.corner_Transform = Corners("Corners", root, "corner");
		gpm.curtain_Transform = Obj("Curtains", root, 0, 0, 5).transform;
		foreach (string side in new[] { "Left", "Right" })
			Sprite("Edge", Sprite(side, gpm.curtain_Transform, "Curtains").transform, "Curtains_gold");
		gpm.stars_Transform = Obj("Stars", root, 0, 0, 8).transform;
		gpm.first_Transform = Pair("First", root, "deco_first");
		gpm.second_Transform = Pair("Second", root, "deco_second");
		gpm.third_Transform = Corners("Third", root, "deco_third");

		// The four seats: avatar with frame, level, name, money, card count, markers.
		gpm.cpu_1_Transform = Seat(root, 1, out gpm.cpu_1_Name_Text, out gpm.cpu_1_Currency_Text, out gpm.count_Cpu_1, out gpm.lastOne_Cpu_1, out gpm.upper_CPU_1, out gpm.cpu_1_ClearedSprite);
		gpm.cpu_2_Transform = Seat(root, 2, out gpm.cpu_2_Name_Text, out gpm.cpu_2_Currency_Text, out gpm.count_Cpu_2, out gpm.lastOne_Cpu_2, out gpm.upper_CPU_2, out gpm.cpu_2_ClearedSprite);
		gpm.cpu_3_Transform = Seat(root, 3, out gpm.cpu_3_Name_Text, out gpm.cpu_3_Currency_Text, out gpm.count_Cpu_3, out gpm.lastOne_Cpu_3, out gpm.upper_CPU_3, out gpm.cpu_3_ClearedSprite);
		Transform player = Obj("PlayerCurrency", root).transform;
		gpm.playerCurrency_Transform = player;
		Sprite("Arrow", player, "arrow", 2.6f, 0.5f);
		gpm.playerCurrency = Text("Currency", player, "", 1.2f, 0.5f);
		gpm.upper_Player = Sprite("Upper", player, "upper", 9.6f, 4);
		gpm.lastOne_Player = Sprite("LastOne", player, "last_one", 9.6f, 4.6f).gameObject;
		gpm.playerClearedSprite = Inactive(Sprite("Cleared", player, "finished_EN_US", 9.6f, 3.5f).gameObject).transform;

		// The played cards: one table per seat plus the dragon row, each with exactly its fixed children.
		gpm.tableCards_Transform = Obj("TableCards", root).transform;
		gpm.playerTableTransforms = CardTable("PlayerTable", gpm.tableCards_Transform, "4", 0, -0.1f, true);
		gpm.cpu_1_TableTransform = CardTable("CPU_1_Table", gpm.tableCards_Transform, "1", -4.2f, 0.8f, false);
		gpm.cpu_2_TableTransform = CardTable("CPU_2_Table", gpm.tableCards_Transform, "2", 0, 2.1f, false);
		gpm.cpu_3_TableTransform = CardTable("CPU_3_Table", gpm.tableCards_Transform, "3", 4.2f, 0.8f, false);
		GameObject dragon = Obj("DragonCards", gpm.tableCards_Transform, 0, 0.6f, -1);
		Scale(dragon.transform, 0.5f);
		YouWin(dragon.transform);
		DragonClips(Anim(dragon, "PlayCard"));
		gpm.dragonCards_Transform = dragon.transform;

		gpm.playerCards_Transform = Obj("PlayerCards", root).transform;

		// Play, Pass, Tip and Reset: each is its own collider (named as the touch code switches on) and the
		// btn_*_Sprite field; Middle_In / Middle_Out scale them to 1 / 0 (ColorCheck starts them at 0).
		GameObject middle = Obj("MiddleButtons", root, 0, -1.0f, -20);
		gpm.middleButtonsAnim = Anim(middle, "Middle_In", "Middle_Out");
		gpm.middleButtonsAnim.SetEndState("Middle_In", t => { foreach (Transform b in t) b.localScale = Vector3.one; });
		gpm.middleButtonsAnim.SetEndState("Middle_Out", t => { foreach (Transform b in t) b.localScale = Vector3.zero; });
		gpm.btn_Reset_Sprite = MiddleButton("btn_Reset", middle.transform, -4.5f, "btn_bg_pink", null);
		gpm.btn_Pass_Sprite = MiddleButton("btn_Pass", middle.transform, -1.5f, "btn_bg_green", "btn_word_pass");
		gpm.btn_Play_Sprite = MiddleButton("btn_Play", middle.transform, 1.5f, "btn_bg_black", "btn_word_card_");
		gpm.btn_Tip_Sprite = MiddleButton("btn_Tip", middle.transform, 4.5f, "btn_bg_green", "btn_word_tip");
		tk2dSprite playWord = gpm.btn_Play_Sprite.FindChild("btn_word_card_").GetComponent<tk2dSprite>();
		playWord.SetSprite("btn_word_card_EN_US");
		gpm.localization_Sprites = new[] { playWord };

		// The hand-type bar: Buttons_Show / Buttons_Hide move "Bottom" to y 0 / -2.
		GameObject bar = Obj("BottomBar", root);
		Animation barAnim = Anim(bar, "Buttons_Show", "Buttons_Hide");
		barAnim.SetEndState("Buttons_Show", t => t.FindChild("Bottom").localPosition = Vector3.zero);
		barAnim.SetEndState("Buttons_Hide", t => t.FindChild("Bottom").localPosition = new Vector3(0, -2, 0));
		gpm.bottom_Transform = bar.transform;
		Transform bottom = Obj("Bottom", bar.transform).transform;
		gpm.btn_Pair_Transform = HandButton("btn_Pair", bottom, 0);
		gpm.btn_Toak_Transform = HandButton("btn_Toak", bottom, 1);
		gpm.btn_Straight_Transform = HandButton("btn_Straight", bottom, 2);
		gpm.btn_Flush_Transform = HandButton("btn_Flush", bottom, 3);
		gpm.btn_FullHouse_Transform = HandButton("btn_FullHouse", bottom, 4);
		gpm.btn_Foak_Transform = HandButton("btn_Foak", bottom, 5);
		gpm.btn_SF_Transform = HandButton("btn_StraightFlush", bottom, 6);
		gpm.btn_Dragon_Transform = HandButton("btn_Dragon", bottom, 7);

		// Bottom-right corner: the bar toggle (its label is hideText) and settings.
		gpm.bottom_Left_Transform = Obj("BottomRight", root).transform;
		BoxCollider quick = Button("btn_Quick", gpm.bottom_Left_Transform, -0.8f, 0.6f, 1, 0.8f);
		gpm.hideText = Text("Text", quick.transform, "On");
		Button("btn_Setting", gpm.bottom_Left_Transform, -0.8f, 1.7f, 1, 0.8f);

		// The no-playable-hand sign: NoHand_In / NoHand_Out scale noCards_ to 1 / 0.
		gpm.noHand_Transform = Obj("NoHand", root, 0, 0.6f, -5).transform;
		tk2dSprite noCards = Sprite("noCards_", gpm.noHand_Transform, "no_cards");
		noCards.transform.localScale = new Vector3(0, 0, 1);
		Animation noHandAnim = Anim(noCards.gameObject, "NoHand_In", "NoHand_Out");
		noHandAnim.SetEndState("NoHand_In", t => t.localScale = Vector3.one);
		noHandAnim.SetEndState("NoHand_Out", t => t.localScale = new Vector3(0, 0, 1));

		// The bet panel: Bet_In scales the active language's panel up.
		GameObject bet = Obj("Bet", root);
		Animation betAnim = Anim(bet, "Bet_In");
		betAnim.SetEndState("Bet_In", t => { foreach (Transform lang in t) if (lang.gameObject.activeSelf) lang.localScale = Vector3.one; });
		gpm.bet_Transform = bet.transform;
		foreach (string lang in new[] { "ZH_TW", "EN_US" })
		{
			Transform panel = Sprite(lang, bet.transform, "bet_" + lang, 1.5f, -0.6f).transform;
			Transform numbers = Obj("Numbers", panel, 2.25f, 0).transform;
			for (int i = 1; i <= 3; i++) Sprite(i.ToString(), numbers, "1", -0.25f * (i - 1), 0);
			if (lang == "EN_US") Sprite("s", Sprite("Time", panel, "bet_time", 3.2f, 0).transform, "bet_s", 0.4f, 0);
		}
		return table;
	}

	/// <summary>Four corner sprites u_Left, b_Left, u_Right, b_Right (placed by GamePlayManager.Awake).</summary>
	static Transform Corners(string name, Transform parent, string sprite)
	{
		Transform t = Obj(name, parent, 0, 0, 5).transform;
		foreach (string corner in new[] { "u_Left", "b_Left", "u_Right", "b_Right" }) Sprite(corner, t, sprite + "_" + corner);
		return t;
	}

	static Transform Pair(string name, Transform parent, string sprite)
	{
		Transform t = Obj(name, parent, 0, 0, 5).transform;
		Sprite("Left", t, sprite);
		Sprite("Right", t, sprite);
		return t;
	}

	/// <summary>A seat panel CPU_k (placed by GamePlayManager.Awake): avatar with frame, level, arrow, name, money, count, markers.</summary>
	static Transform Seat(Transform parent, int k, out TextMesh name, out TextMesh money, out TextMesh count, out GameObject lastOne, out tk2dSprite upper, out Transform cleared)
	{
		Transform seat = Obj("CPU_" + k, parent).transform;
		SpriteRenderer avatar = Add<SpriteRenderer>("CPU_" + k + "_Avatar", seat, -0.8f, 0);
		Sprite("Frame", avatar.transform, "1_1");
		Text("Level", seat, "", -1.4f, 0.6f);
		Sprite("Arrow", seat, "arrow", -2, 0);
		name = Text("Name", seat, "", -0.8f, -0.9f);
		money = Text("Currency", seat, "", -0.8f, -1.3f);
		count = Text("Count", seat, "", 0.3f, 0);
		lastOne = Sprite("LastOne", seat, "last_one", 0.3f, 0.5f).gameObject;
		upper = Sprite("Upper", seat, "upper", -0.8f, 0.9f);
		cleared = Inactive(Sprite("Cleared", seat, "finished_EN_US", -0.8f, 0).gameObject).transform;
		return seat;
	}

	/// <summary>
	/// A seat's table (tag = seat number the effect code switches on) with exactly Effects, Pass, [YouWin,] Clear.
	/// Pass is shown only by the "Pass" clip; the Effect_* clips show Effects and fade its alphaValue from 1 to 0;
	/// Effect_YouWin / Effect_Dragon show YouWin.
	/// </summary>
	static Transform CardTable(string name, Transform parent, string tag, float x, float y, bool player)
	{
		GameObject table = Obj(name, parent, x, y);
		table.tag = tag;
		Scale(table.transform, 0.5f);
		GameObject effects = Inactive(Obj("Effects", table.transform, 0, 0, -1));
		Transparency fade = effects.AddComponent<Transparency>();
		fade.frameSprite = Sprite("Frame", effects.transform, "effect_frame_1");
		fade.ribbonSprite = Sprite("Ribbon", effects.transform, "ribbons_blue", 0, -1.6f);
		fade.textSprite = Sprite("Text", effects.transform, "", 0, -1.6f);
		fade.alphaValue = 0;
		Inactive(Sprite("Pass", table.transform, "pass_EN_US").gameObject);
		if (player) YouWin(table.transform);
		Inactive(Sprite("Clear", table.transform, "clear").gameObject);

		Animation anim = Anim(table, "PlayCard", "Pass", "Effect_YouWin");
		anim.SetEndState("Pass", t => t.FindChild("Pass").gameObject.SetActive(true));
		Action<Transform> showEffects = t => t.FindChild("Effects").gameObject.SetActive(true);
		foreach (string seat in new[] { "Effect_Player", "Effect_CPU_1", "Effect_CPU_2", "Effect_CPU_3" })
		{
			anim.SetEndState(seat, showEffects);
			anim.SetCurve(seat, (t, played) => t.FindChild("Effects").GetComponent<Transparency>().alphaValue = 1 - played);
		}
		anim.SetEndState("Effect_YouWin", t => t.FindChild("YouWin").gameObject.SetActive(true));
		DragonClips(anim);
		return table.transform;
	}

	static void YouWin(Transform table)
	{
		GameObject youWin = Inactive(Sprite("YouWin", table, "you_win").gameObject);
		Sprite("Text", youWin.transform, "you_win_EN_US", 0, -1);
	}

	static void DragonClips(Animation anim)
	{
		anim.SetEndState("Effect_Dragon", t =>
		{
			Transform youWin = t.FindChild("YouWin");
			youWin.gameObject.SetActive(true);
			youWin.FindChild("Text").gameObject.SetActive(true);
		});
	}

	/// <summary>A middle button: collider + Button_In/Out, with Left/Right backgrounds and its word sprite.</summary>
	static Transform MiddleButton(string name, Transform parent, float x, string background, string word)
	{
		BoxCollider box = Button(name, parent, x, 0, 2.6f, 0.8f);
		Anim(box.gameObject, "Button_In", "Button_Out");
		Sprite("Left", box.transform, background, -0.65f, 0);
		Sprite("Right", box.transform, background, 0.65f, 0);
		if (word != null) Sprite(word, box.transform, word);
		return box.transform;
	}

	/// <summary>
	/// A hand-type button under BottomBar/Bottom: collider, Frame, Button_In/Out/Idle; Button_FadeOut takes its
	/// alpha to 0 (as Deactivate does) and Button_FadeIn (the round driver's) back to 1.
	/// </summary>
	static Transform HandButton(string name, Transform bottom, int slot)
	{
		BoxCollider box = Button(name, bottom, 0.8f + 1.6f * slot, 0.4f, 1.5f, 0.6f);
		Sprite("Frame", box.transform, "GameUI_Button_Frame");
		Animation anim = Anim(box.gameObject, "Button_In", "Button_Out", "Button_Idle", "Button_FadeOut", "Button_FadeIn");
		anim.SetEndState("Button_FadeOut", t => Alpha(t.GetComponent<tk2dSprite>(), 0));
		anim.SetEndState("Button_FadeIn", t => Alpha(t.GetComponent<tk2dSprite>(), 1));
		return box.transform;
	}

	static void Alpha(tk2dBaseSprite sprite, float a)
	{
		Color c = sprite.color;
		sprite.color = new Color(c.r, c.g, c.b, a);
	}
}
