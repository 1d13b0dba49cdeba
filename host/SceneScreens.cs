// The screens around the table: the menu (MenuManager.menu_Obj), the round-end screen (GameOverManager), the
// dialog (PopUpMessage, with the shared "Mask" that is also GamePlayManager.mask_Obj) and the profile panel
// (PersonalInfoManager).
using UnityEngine;

public static partial class Scene
{
	/// <summary>"Menu": btn_Level_1..N (one per level of GameManager.levelInfo) and btn_Profile, each with a "Text" label.</summary>
	static GameObject BuildMenu()
	{
		GameObject menu = Obj("Menu", null);
		// One level button is built per levelInfo entry; with none, only btn_Profile is built.
		int levels = GameManager.levelInfo.Length;
		for (int i = 0; i < levels; i++)
		{
			// Buttons sit in two columns at x -3.5 and 3.5, with a new row every two levels, 1.3
			// apart from y 3.2. Levels 1 and 2 sit at 3.2, 3 and 4 at 1.9, and 5 at 0.6 on the
			// left.
			BoxCollider button = Button("btn_Level_" + (i + 1), menu.transform, i % 2 == 0 ? -3.5f : 3.5f, 3.2f - 1.3f * (i / 2), 6, 1.1f);
			Text("Text", button.transform);
		}
		Text("Text", Button("btn_Profile", menu.transform, 0, -4.3f, 4, 1.1f).transform);
		return menu;
	}

	/// <summary>
	/// "GameOver" (GameOverManager, anim_GameOver) with its "Screen" hidden: GameOver_In's end state shows the
	/// screen, GameOver_Out's hides it. Each seat column holds exactly Line, Name, Frame, End, Card and the slots
	/// "1".."6" in that order; GameOver_Loser_In hides a loser's End text and scales its active slots to 1, and
	/// GameOver_Loser_Out shows End again. The player's balance is the table's player money text.
	/// </summary>
	static GameObject BuildGameOver(GameManager gameManager, GamePlayManager gamePlay, Transform spawner)
	{
		GameObject root = Obj("GameOver", null, 0, 0, -30);
		GameOverManager gom = root.AddComponent<GameOverManager>();
		gom.gameManager = gameManager;
		gom.gameplayManager = gamePlay;
		gom.spawnerTransform = spawner;
		gom.gameOver_AudioPlayer = root.AddComponent<AudioSource>();
		gom.anim_GameOver = Anim(root, "GameOver_In", "GameOver_Out");
		// These end-state lambdas look up Screen and End_Dialog by name, so both must keep those
		// names even though they are built further down.
		gom.anim_GameOver.SetEndState("GameOver_In", t => t.FindChild("Screen").gameObject.SetActive(true));
		gom.anim_GameOver.SetEndState("GameOver_Out", t =>
		{
			Transform screen = t.FindChild("Screen");
			// Collapsing End_Dialog back to scale 0 restores its starting state, so the next
			// GameOver_End_In grows it from nothing again.
			screen.FindChild("End_Dialog").localScale = new Vector3(0, 0, 1);
			screen.gameObject.SetActive(false);
		});

		// Screen starts inactive, so nothing beneath it shows or takes taps until GameOver_In
		// ends.
		Transform screen = Inactive(Obj("Screen", root.transform)).transform;
		// Local z 1 keeps the background behind the screen's other parts, which sit at 0 or -1.
		Sprite("Background", screen, "gameover_bg").transform.localPosition = new Vector3(0, 0, 1);
		gom.tempText = Text("PPC", screen, "", -1, 4.4f);
		gom.priceText = Text("Price", screen, "", 1.5f, 4.4f);
		gom.playerInGameCurrency = gamePlay.playerCurrency;

		GameObject win = Inactive(Sprite("Win", screen, "win", -4.8f, 0).gameObject);
		Anim(win, "Win_In");
		gom.win_Transform = win.transform;

		// Index s lines up across the columns, the seat names and every per-seat array; index 0 is
		// the player.
		float[] columns = { -4.8f, -1.6f, 1.6f, 4.8f };
		string[] seats = { "Player", "CPU_1", "CPU_2", "CPU_3" };
		Transform[] seatColumns = new Transform[4], cardRows = new Transform[4];
		TextMesh[] names = new TextMesh[4], deltas = new TextMesh[4];
		GameObject[] lines = new GameObject[4];
		Transform deltaParent = Obj("Deltas", screen).transform;
		for (int s = 0; s < 4; s++)
		{
			Transform column = Obj(seats[s], screen, columns[s], 0).transform;
			Animation anim = Anim(column.gameObject, "GameOver_Loser_In", "GameOver_Loser_Out");
			// This curve runs with the clip's progress, so End is hidden while GameOver_Loser_In
			// plays, not only once it ends.
			anim.SetCurve("GameOver_Loser_In", (t, played) => t.FindChild("End").gameObject.SetActive(false));
			anim.SetEndState("GameOver_Loser_Out", t => t.FindChild("End").gameObject.SetActive(true));
			anim.SetEndState("GameOver_Loser_In", t =>
			{
				foreach (Transform slot in t)
					if (slot.name.Length == 1 && char.IsDigit(slot.name[0]) && slot.gameObject.activeSelf) slot.localScale = Vector3.one;
			});
			Sprite("Line", column, "gameover_line", 0, 1.2f);
			names[s] = Text("Name", column, "", 0, 3.4f);
			Sprite("Frame", column, "gameover_frame_1", 0, 3.4f);
			Text("End", column, "", 0, -3.6f);
			cardRows[s] = Obj("Card", column).transform;
			for (int n = 1; n <= 6; n++)
			{
				// Slots step down 0.6 from y 0, so slot 1 sits at 0 and slot 6 at -3.0. All of
				// them start hidden.
				GameObject slot = Inactive(Obj(n.ToString(), column, 0, 0.6f - 0.6f * n));
				// Each slot holds a label named by its number at x -0.4, with a "Number" text a
				// further 1.62 to the right inside it.
				Text("Number", Text(n.ToString(), slot.transform, "", -0.4f, 0).transform, "", 1.62f, 0);
			}
			seatColumns[s] = column;
			// The money-change texts all live under Deltas, not in the columns, at each column's x
			// and y -4.1.
			deltas[s] = Text(seats[s], deltaParent, "", columns[s], -4.1f);
			// A separate Lines object per seat, a sibling of the column at the same x, carries one
			// line sprite at each slot's height.
			lines[s] = Obj(seats[s] + "_Lines", screen, columns[s], 0);
			for (int n = 1; n <= 6; n++) Sprite("Line_" + n, lines[s].transform, "gameover_line_" + n, 0, 0.6f - 0.6f * n);
		}
		// The collected arrays are handed to the named per-seat fields in the same seat order.
		gom.player_Transform = seatColumns[0]; gom.cpu_1_Transform = seatColumns[1]; gom.cpu_2_Transform = seatColumns[2]; gom.cpu_3_Transform = seatColumns[3];
		gom.playerCard_Transform = cardRows[0]; gom.cpu_1_Card_Transform = cardRows[1]; gom.cpu_2_Card_Transform = cardRows[2]; gom.cpu_3_Card_Transform = cardRows[3];
		gom.playerNameText = names[0]; gom.cpu_1_NameText = names[1]; gom.cpu_2_NameText = names[2]; gom.cpu_3_NameText = names[3];
		gom.playerCurrency = deltas[0]; gom.cpu_1_Currency = deltas[1]; gom.cpu_2_Currency = deltas[2]; gom.cpu_3_Currency = deltas[3];
		gom.player_Line_Obj = lines[0]; gom.cpu_1_Obj = lines[1]; gom.cpu_2_Obj = lines[2]; gom.cpu_3_Obj = lines[3];

		GameObject end = Sprite("End_Dialog", screen, "gameover_end", 0, -2.5f).gameObject;
		// Local z -1 puts End_Dialog in front of the rest of the screen. Scale 0 hides it until
		// GameOver_End_In sets it to 1.
		end.transform.localPosition = new Vector3(0, -2.5f, -1);
		end.transform.localScale = new Vector3(0, 0, 1);
		gom.gameOverEnd_Anim = Anim(end, "GameOver_End_In");
		gom.gameOverEnd_Anim.SetEndState("GameOver_End_In", t => t.localScale = Vector3.one);

		gom.gem_Obj = Inactive(Sprite("Gem", screen, "gem", 0, 2.5f).gameObject);
		Text("Text", gom.gem_Obj.transform);
		gom.gem_Anim = Anim(gom.gem_Obj, "Gem_In");
		return root;
	}

	/// <summary>
	/// "Dialog": "Mask" (GamePlayManager.mask_Obj, a screen-wide blocker behind the window) and "PopUpMessage",
	/// whose "Window" (popUpMessage_Obj) holds the text and btn_pop_Yes / btn_pop_No / btn_pop_Leave.
	/// PopUpMessage_In scales the window to 1.
	/// </summary>
	static GameObject BuildDialog(GamePlayManager gamePlay)
	{
		GameObject root = Obj("Dialog", null, 0, 0, -50);
		// The mask's 20 by 11 box spans the camera's 10.8-unit view height and up to 20 units of
		// width. Local z 5 places it at world z -45, behind the window.
		BoxCollider mask = Button("Mask", root.transform, 0, 0, 20, 11);
		mask.transform.localPosition = new Vector3(0, 0, 5);
		// The collider and its sprite both stay off until mask_Obj is activated.
		gamePlay.mask_Obj = Inactive(mask.gameObject);

		PopUpMessage popUp = Add<PopUpMessage>("PopUpMessage", root.transform);
		popUp.resolution_Transform = root.transform;
		// The window starts inactive, so its text and buttons neither show nor take taps until it
		// is turned on.
		GameObject window = Inactive(Sprite("Window", popUp.transform, "popup_bg").gameObject);
		popUp.popUpMessage_Obj = window;
		popUp.popUpMessage_Anim = Anim(window, "PopUpMessage_In");
		popUp.popUpMessage_Anim.SetEndState("PopUpMessage_In", t => t.localScale = Vector3.one);
		// The shadowed text sits 0.8 above the window centre, above the button row at -1.5.
		popUp.popUpMessage_Text = Shadowed("Text", window.transform, 0, 0.8f);
		// The buttons run No, Leave, Yes from left to right, at x -2, 0 and 2.
		popUp.btn_No_Obj = DialogButton("btn_pop_No", window.transform, -2);
		popUp.btn_Leave_Obj = DialogButton("btn_pop_Leave", window.transform, 0);
		popUp.btn_Yes_Obj = DialogButton("btn_pop_Yes", window.transform, 2);
		return root;
	}

	static GameObject DialogButton(string name, Transform window, float x)
	{
		// Every dialog button is a 2.2 by 0.8 collider with a shadowed "Text" label.
		BoxCollider box = Button(name, window, x, -1.5f, 2.2f, 0.8f);
		Shadowed("Text", box.transform);
		return box.gameObject;
	}

	/// <summary>
	/// "Profile" (PersonalInfoManager) with its "Panel" (personalInfo_Obj) hidden: a click-blocking background,
	/// avatar, name, coins, record, level bar, voice options Voice/Man_1, Man_2, Woman_1, Woman_2 (each with
	/// "Check"), the four perk items, VIP marks and btn_Close. PersonalInfo_In scales the panel to 1.
	/// </summary>
	static GameObject BuildProfile(out PersonalInfoManager pim)
	{
		GameObject root = Obj("Profile", null, 0, 0, -50);
		pim = root.AddComponent<PersonalInfoManager>();
		pim.resolution_Transform = root.transform;
		// The panel starts inactive, so none of the profile shows or takes taps until it is turned
		// on.
		GameObject panel = Inactive(Obj("Panel", root.transform));
		Transform p = panel.transform;
		pim.personalInfo_Obj = panel;
		pim.personalInfo_Anim = Anim(panel, "PersonalInfo_In", "PersonalInfo_Out");
		pim.personalInfo_Anim.SetEndState("PersonalInfo_In", t => t.localScale = Vector3.one);

		// A 16 by 10 collider at local z 1 lies behind the panel's own buttons, so taps that miss
		// them land on it instead of the table.
		Button("Background", p, 0, 0, 16, 10).transform.localPosition = new Vector3(0, 0, 1);
		// Because this is a SpriteRenderer, Show reports its picture's size once a sprite is set.
		pim.selfSprite = Add<SpriteRenderer>("Avatar", p, -5.5f, 2.6f);
		Inactive(Sprite("Frame", pim.selfSprite.transform, "1_1").gameObject);
		pim.avatarButton_Sprite = Sprite("btn_avatar_", p, null, -5.5f, 1.2f);
		pim.vip_Obj = Inactive(Sprite("VIP", p, "vip", -6.6f, 3.6f).gameObject);
		pim.vip_Date_Obj = Inactive(Obj("VIP_Date", p, -5.5f, 0.6f));
		pim.vip_Date_Text = pim.vip_Date_Obj.AddComponent<TextMesh>();
		pim.nameText = Text("Name", p, "", -3, 3.6f);

		Transform title = Obj("Title", p, 2, 3.6f).transform;
		Text("Level", title, "", -1.2f, 0);
		Transform bar = Obj("Bar", title).transform;
		tk2dClippedSprite exp = Add<tk2dClippedSprite>("Exp", bar);
		exp.SetSprite("exp_bar");
		pim.expTransform = exp.transform;
		Shadowed("Percentage", exp.transform);

		pim.Coin_Text = Shadowed("Coin_Text", p, -3, 2.6f);
		pim.coinText = Text("Coins", p, "", -0.5f, 2.6f);
		pim.Record_Text = Shadowed("Record_Text", p, -3, 1.8f);
		pim.winText = Text("Win", p, "", -0.5f, 1.8f);
		pim.lostText = Text("Lost", p, "", 1.5f, 1.8f);
		pim.winRateText = Text("WinRate", p, "", 3.5f, 1.8f);

		pim.voice_Obj = Obj("Voice", p, 0, 0.6f);
		pim.man_1_Transform = VoiceOption("Man_1", pim.voice_Obj.transform, -4.5f);
		pim.man_2_Transform = VoiceOption("Man_2", pim.voice_Obj.transform, -1.5f);
		pim.woman_1_Transform = VoiceOption("Woman_1", pim.voice_Obj.transform, 1.5f);
		pim.woman_2_Transform = VoiceOption("Woman_2", pim.voice_Obj.transform, 4.5f);
		pim.draw_Obj = Sprite("Draw", p, "draw", 5.5f, 2.6f).gameObject;

		pim.group_Transform = Obj("Group", p, 0, 1).transform;
		pim.Items_Text = Shadowed("Items_Text", pim.group_Transform, -6, -1.9f);
		Transform items = Obj("Items", pim.group_Transform, 0, -3.2f).transform;
		// Indices 0..2 map to commisionFree_Text, doubleExp_Text and adFree_Text below. Index 3's
		// Name text is fixed to "VIP" and gets no field.
		string[] itemNames = { "Commision", "ExpDouble", "AdFree", "VIP" };
		pim.permanent_Texts = new TextMesh[4];
		TextMesh[] itemTexts = new TextMesh[4];
		for (int i = 0; i < 4; i++)
		{
			// Items sit 3 apart, at x -4.5, -1.5, 1.5 and 4.5.
			tk2dSlicedSprite item = Add<tk2dSlicedSprite>(itemNames[i], items, -4.5f + 3 * i, 0);
			item.SetSprite("item_bg");
			itemTexts[i] = Text("Name", item.transform, i == 3 ? "VIP" : "", 0, 0.6f);
			Transform timer = Obj("Timer", item.transform, 0, -0.6f).transform;
			Text("Day", timer, "", -0.6f, 0);
			Text("Timer", timer, "", 0.5f, 0);
			pim.permanent_Texts[i] = Text("Permanent", item.transform, "", 0, -0.6f);
			Sprite("Icon", item.transform, "item_" + itemNames[i], 0, 0);
		}
		// GetChild 0..3 relies on Items holding exactly these four children in creation order.
		pim.item_Transforms = new[] { items.GetChild(0), items.GetChild(1), items.GetChild(2), items.GetChild(3) };
		pim.commisionFree_Text = itemTexts[0];
		pim.doubleExp_Text = itemTexts[1];
		pim.adFree_Text = itemTexts[2];

		// No field holds the close button; its collider and its name are all that mark it.
		Button("btn_Close", p, 7.2f, 4.4f, 0.9f, 0.9f);
		return root;
	}

	static Transform VoiceOption(string name, Transform voice, float x)
	{
		BoxCollider box = Button(name, voice, x, 0, 2.6f, 0.8f);
		// Each voice option's Check starts hidden at the option's left side.
		Inactive(Sprite("Check", box.transform, "check", -1, 0).gameObject);
		return box.transform;
	}
}
