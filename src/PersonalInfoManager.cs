/*
 * Fills and animates a player profile panel: name, level, experience bar, win/loss record, win
 * rate, coins, voice choice and four item slots that are timed, greyed out or permanent, with
 * labels taken from GameManager's localized text tables. Initialization drives the whole path. It
 * localizes the static labels, derives the loss count, and draws the experience bar and stats. It
 * then builds the activeItems and coolDowns arrays that BuffCheck and BuffUpdate index by slot.
 * BuffCheck is public so the slots can be refreshed later, but it needs those arrays to exist
 * first. Transition, Stop, IsPlaying and Close let a caller play the exit animation, poll it and
 * then hide the panel.
 */
using UnityEngine;

public class PersonalInfoManager : MonoBehaviour {

	public GameObject personalInfo_Obj;
	public Animation personalInfo_Anim;
	public Transform expTransform;
	public TextMesh winText;
	public TextMesh lostText;
	public TextMesh winRateText;
	public TextMesh nameText;
	public TextMesh coinText;
	public TextMesh Coin_Text;
	public TextMesh Record_Text;
	public TextMesh Items_Text;
	public TextMesh adFree_Text;
	public TextMesh commisionFree_Text;
	public TextMesh doubleExp_Text;
	public SpriteRenderer selfSprite;
	private int activeItemCounts = 0;
	/// <summary>
	/// Slot keys in the order removeCommision, expDoubleTime, removeAds, vip. Slot i pairs with
	/// item_Transforms[i] and coolDowns[i], so item_Transforms must be laid out in the same order.
	/// </summary>
	private string[] activeItems;
	public Transform[] item_Transforms;
	/// <summary>
	/// Filled by BuffUpdate with each slot's remaining span. Initialization sizes it to
	/// activeItems.
	/// </summary>
	private System.TimeSpan[] coolDowns;
	public tk2dSprite avatarButton_Sprite;
	// 男生一
	public Transform man_1_Transform;
	// 男生二
	public Transform man_2_Transform;
	// 女生一
	public Transform woman_1_Transform;
	// 女生二
	public Transform woman_2_Transform;
	// 整體
	public Transform group_Transform;
	public GameObject voice_Obj;
	public GameObject draw_Obj;
	public Transform resolution_Transform;

	public GameObject vip_Obj;
	public System.DateTime vip_Date;
	public TextMesh vip_Date_Text;
	public GameObject vip_Date_Obj;
	public TextMesh[] permanent_Texts;
	/// <summary>
	/// The color of the gold.
	/// </summary>
	private Color goldColor = new Color(246.0f/255.0f, 203.0f/255.0f, 16.0f/255.0f, 255.0f/255.0f);
	/// <summary>
	/// The color of the blue.
	/// </summary>
	private Color blueColor = new Color(0.0f, 253.0f/255.0f, 254.0f/255.0f, 255.0f/255.0f);

	// Use this for initialization
	void Awake(){
		GameManager.SceneResolution(resolution_Transform, false);
	}

	public void Initialization(){
		LanguageSetting();
		personalInfo_Obj.SetActive(true);
		// Losses are recomputed as played minus won on every open, before ChangeExpAndLevel prints
		// them.
		GameManager.gameSave.Achievement_Lost = GameManager.gameSave.Achievement_Played-GameManager.gameSave.Achievement_Win;
		// When selfTexture is null, selfSprite keeps its existing sprite. Otherwise the whole
		// texture becomes a sprite pivoted at its centre at 100 pixels per unit.
		if(GameManager.selfTexture != null){
			Sprite sprite = Sprite.Create(GameManager.selfTexture, 
			                              new Rect(0f, 0f, GameManager.selfTexture.width, GameManager.selfTexture.height), 
			                              new Vector2(0.5f, 0.5f), 
			                              100f);
			selfSprite.sprite = sprite;
		}
		GameManager.purchase_Manager.ChangeAvatarFrame(selfSprite, GameManager.gameSave.CurrentAvatarFrame);

		// Experience is shown relative to the current level: the total minus the current level's
		// EXP threshold, out of the gap to the next level's threshold. With thresholds 100 and 300
		// and a total of 150, the bar reads 50/200. The table entries go through int.Parse, so a
		// missing or non-numeric entry throws here.
		int currentExp = (int)GameManager.gameSave.CurrentTitleLevelExp-int.Parse(GameManager.TextString("TitleLevel", ("TitleLevel_" + GameManager.gameSave.CurrentTitleLevel.ToString()), "EXP"));
		int destExp = int.Parse(GameManager.TextString("TitleLevel", ("TitleLevel_" + ((int)GameManager.gameSave.CurrentTitleLevel+1).ToString()), "EXP")) -
						int.Parse(GameManager.TextString("TitleLevel", ("TitleLevel_" + GameManager.gameSave.CurrentTitleLevel.ToString()), "EXP"));
		ChangeExpAndLevel(expTransform, currentExp, destExp, (int)GameManager.gameSave.CurrentTitleLevel);
		personalInfo_Anim.Play("PersonalInfo_In");
		// Both arrays must exist before BuffCheck runs, because it indexes them by slot.
		activeItems = new string[]{"removeCommision", "expDoubleTime", "removeAds", "vip"};
		coolDowns = new System.TimeSpan[activeItems.Length];

		BuffCheck();
		VoiceUpdate();
	}

	public void Transition(){
		vip_Date_Obj.SetActive(false);
		personalInfo_Anim.Play("PersonalInfo_Out");
	}
	
	public void Close(){
		personalInfo_Obj.SetActive(false);
	}
	
	public void Stop(){
		personalInfo_Anim.Stop();
	}
	
	public bool IsPlaying(){
		return personalInfo_Anim.isPlaying;
	}

	public void VoiceUpdate(){
		// Maps the voice index to one tick: 1 and 2 select the two woman entries, 3 and 4 the two
		// man entries. Any other value leaves the ticks as they were.
		switch(GameManager.gamePlay_Manager.player_Voice_Index){
			case 1:
				TickCheck(false, false, true, false);
				break;
			case 2:
				TickCheck(false, false, false, true);
				break;
			case 3:
				TickCheck(true, false, false, false);
				break;
			case 4:
				TickCheck(false, true, false, false);
				break;
		}
	}

	/// <summary>
	/// Each transform needs a child named Check. Exactly one true argument leaves a single visible
	/// tick.
	/// </summary>
	private void TickCheck(bool man_1, bool man_2, bool woman_1, bool woman_2){
		man_1_Transform.FindChild("Check").gameObject.SetActive(man_1);
		man_2_Transform.FindChild("Check").gameObject.SetActive(man_2);
		woman_1_Transform.FindChild("Check").gameObject.SetActive(woman_1);
		woman_2_Transform.FindChild("Check").gameObject.SetActive(woman_2);
	}

	private void LanguageSetting(){
		draw_Obj.SetActive(false);
		// The sprite name is the button object's own name plus the language code, so a sprite with
		// that combined name must exist for every language used.
		avatarButton_Sprite.SetSprite(avatarButton_Sprite.name + GameManager.language_Type);
		SetText(Coin_Text, "Personal_Coins");
		SetText(Record_Text, "Personal_Stats");
		SetText(Items_Text, "Personal_Items");
		adFree_Text.text = GameManager.TextString("Others", "Personal_AdFree", GameManager.language_Type);
		commisionFree_Text.text = GameManager.TextString("Others", "Personal_CommisionFree", GameManager.language_Type);
		doubleExp_Text.text = GameManager.TextString("Others", "Personal_ExpDouble", GameManager.language_Type);
		// English puts each word of the commission label on its own line, sets the group at half
		// the height used otherwise and hides the voice options. Every other language keeps the
		// voice options visible.
		switch(GameManager.language_Type){
			case "EN_US":
				commisionFree_Text.fontSize = 25;
				commisionFree_Text.text = commisionFree_Text.text.Replace(" ", "\n");
				group_Transform.localPosition = new Vector3(0, 0.5f, 0);
				voice_Obj.SetActive(false);
				break;
			default:
				commisionFree_Text.fontSize = 25;
				group_Transform.localPosition = new Vector3(0, 1f, 0);
				voice_Obj.SetActive(true);
				break;
		}
		for(int i = 0; i<permanent_Texts.Length;i++){
			permanent_Texts[i].text = GameManager.TextString("Others", "Permanent", GameManager.language_Type);
		}
	}

	/// <summary>
	/// Every direct child of the label must carry a TextMesh, and each receives the same string.
	/// </summary>
	private void SetText(TextMesh tempText, string name){
		tempText.text = GameManager.TextString("Others", name, GameManager.language_Type);
		foreach(Transform tempTran in tempText.transform){
			tempTran.GetComponent<TextMesh>().text = tempText.text;
		}
	}

	/// <summary>
	/// removeAds has three states: -99 marks it permanent, which hides the timer and shows the
	/// Permanent label; 0 greys the slot out; any other value shows it active with its timer. The
	/// other three slots only distinguish 0 from nonzero.
	/// </summary>
	public void BuffCheck(){
		switch(GameManager.gameSave.removeAds){
			case -99:
				BuffUpdate(activeItems[2], item_Transforms[2], 2, goldColor, blueColor, Color.white, true);
				break;
			case 0:
				// Multiplying by Color.grey halves each RGB channel and keeps alpha, dimming the
				// gold name colour for an inactive slot.
				BuffUpdate(activeItems[2], item_Transforms[2], 2, goldColor*Color.grey, Color.grey, Color.grey, false);
				break;
			default:
				BuffUpdate(activeItems[2], item_Transforms[2], 2, goldColor, blueColor, Color.white, false);
				break;
		}
		switch(GameManager.gameSave.removeCommision){
			case 0:
				BuffUpdate(activeItems[0], item_Transforms[0], 0, goldColor*Color.grey, Color.grey, Color.grey, false);
				break;
			default:
				BuffUpdate(activeItems[0], item_Transforms[0], 0, goldColor, blueColor, Color.white, false);
				break;
		}
		switch(GameManager.gameSave.expDoubleTime){
			case 0:
				BuffUpdate(activeItems[1], item_Transforms[1], 1, goldColor*Color.grey, Color.grey, Color.grey, false);
				break;
			default:
				BuffUpdate(activeItems[1], item_Transforms[1], 1, goldColor, blueColor, Color.white, false);
				break;
		}
		// The VIP slot also shows vip_Obj and the expiry date. The date is formatted month/day
		// from the stored timestamp and followed by a localized suffix.
		switch(GameManager.gameSave.vipExpirationDate){
			case 0:
				BuffUpdate(activeItems[3], item_Transforms[3], 3, goldColor*Color.grey, Color.grey, Color.grey, false);
				if(vip_Obj.activeSelf){
					vip_Obj.SetActive(false);
				}
				if(vip_Date_Obj.activeSelf){
					vip_Date_Obj.SetActive(false);
				}
				break;
			default:
				BuffUpdate(activeItems[3], item_Transforms[3], 3, goldColor, blueColor, Color.white, false);
				if(!vip_Obj.activeSelf){
					vip_Obj.SetActive(true);
				}
				if(!vip_Date_Obj.activeSelf){
					vip_Date_Obj.SetActive(true);
				}
				vip_Date = GameManager.ReturnTimestamp(GameManager.gameSave.vipExpirationDate);
				vip_Date_Text.text = vip_Date.ToString("MM/dd")+GameManager.TextString("Others", "VIP_Date", GameManager.language_Type);
				break;
		}
	}

	/// <summary>
	/// Walks the slot's direct children by name. Name takes nameColor, and Icon and the slot's own
	/// sliced sprite take spriteColor. Timer shows the remaining span unless the slot is permanent,
	/// and Permanent is shown only when it is. Children with other names are left untouched.
	/// </summary>
	private void BuffUpdate(string type, Transform tempTransform, int index, Color nameColor, Color timerColor, Color spriteColor, bool permanent){
		if(tempTransform.GetComponent<tk2dSlicedSprite>() != null){
			tempTransform.GetComponent<tk2dSlicedSprite>().color = spriteColor;
		}
		foreach(Transform tempTransform2 in tempTransform){
			switch(tempTransform2.name){
				case "Name":
					tempTransform2.GetComponent<TextMesh>().color = nameColor;
					break;
				case "Timer":
					if(!permanent){
						// The span comes from GameManager by slot type. It is stored into
						// coolDowns even for greyed slots, since they still pass permanent as
						// false.
						switch(type){
							case "removeAds":
								coolDowns[index] = GameManager.removeAdsSpan;
								break;
							case "removeCommision":
								coolDowns[index] = GameManager.removeCommisionSpan;
								break;
							case "expDoubleTime":
								coolDowns[index] = GameManager.expDoubleTimeSpan;
								break;
							case "vip":
								coolDowns[index] = GameManager.vipSpan;
								break;
						}
						// Every child of Timer is coloured, but only children named Day and Timer
						// get text. For a span of 2 days 3:04:05 they read 2 plus the localized
						// day word, and 03:04:05.
						foreach(Transform tempTransform3 in tempTransform2){
							tempTransform3.GetComponent<TextMesh>().color = timerColor;
							switch(tempTransform3.name){
								case "Day":
									tempTransform3.GetComponent<TextMesh>().text = coolDowns[index].Days.ToString() + " " + GameManager.TextString("Others", "Personal_Day", GameManager.language_Type);
									break;
								case "Timer":
									tempTransform3.GetComponent<TextMesh>().text = coolDowns[index].Hours.ToString("00") + ":" +
																					coolDowns[index].Minutes.ToString("00") + ":" +
																					coolDowns[index].Seconds.ToString("00");
									break;
							}
						}
					} else {
						if(tempTransform2.gameObject.activeSelf){
							tempTransform2.gameObject.SetActive(false);
						}
					}
					break;
				case "Permanent":
					if(permanent){
						if(!tempTransform2.gameObject.activeSelf){
							tempTransform2.gameObject.SetActive(true);
						}
					} else {
						if(tempTransform2.gameObject.activeSelf){
							tempTransform2.gameObject.SetActive(false);
						}
					}
					break;
				case "Icon":
					tempTransform2.GetComponent<tk2dSprite>().color = spriteColor;
					break;
			}

		}
	}

	/// <summary>
	/// Changes the experience bar and level.
	/// </summary>
	/// <param name="main">Main.</param>
	/// <param name="currentExp">Current experience.</param>
	/// <param name="destExp">Dest experience.</param>
	/// <param name="currentLevel">Current level.</param>
	private void ChangeExpAndLevel(Transform main, int currentExp, int destExp, int currentLevel){
		// The clip rectangle slides left by the unfilled fraction: at 50/200 its x is -1*(1-0.25)
		// = -0.75, and a full bar gives 0.
		main.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(-1.0f*(1f-((float)currentExp/(float)destExp)), 0, 1f, 1f);
		// N0 adds group separators for the current culture, so 1234 prints as 1,234 under en-US.
		main.FindChild("Percentage").GetComponent<TextMesh>().text = currentExp.ToString("N0") + "/" + destExp.ToString("N0");
		foreach(Transform tempTransform in main.FindChild("Percentage")){
			tempTransform.GetComponent<TextMesh>().text = currentExp.ToString("N0") + "/" + destExp.ToString("N0");
		}
		// The level label is looked up two parents above the bar, so the bar's place in the
		// hierarchy matters.
		main.parent.parent.FindChild("Level").GetComponent<TextMesh>().text = currentLevel.ToString();
		nameText.text = GameManager.gameSave.PlayerName;
		// Names longer than five characters shrink by one font step per extra character: eight
		// characters give 35 - 3 = 32.
		if (GameManager.gameSave.PlayerName.Length > 5) {
			nameText.fontSize = 35 - (GameManager.gameSave.PlayerName.Length - 5);
		} else {
			nameText.fontSize = 35;
		}
		winText.text = GameManager.gameSave.Achievement_Win.ToString() + GameManager.TextString("Others", "Win", GameManager.language_Type);
		lostText.text = ((int)GameManager.gameSave.Achievement_Lost).ToString() + GameManager.TextString("Others", "Lost", GameManager.language_Type);
		float percentage = 0;
		// Win rate stays 0 when either count is zero, which also keeps the division away from zero
		// games played. F0 rounds, so 3 wins in 7 games shows 43 %.
		if((int)GameManager.gameSave.Achievement_Win != 0 && (int)GameManager.gameSave.Achievement_Played != 0){
			percentage = ((float)GameManager.gameSave.Achievement_Win/(float)GameManager.gameSave.Achievement_Played)*100f;
		}
		winRateText.text = percentage.ToString("F0") + " % " + GameManager.TextString("Others", "WinRate", GameManager.language_Type);
		coinText.text = GameManager.CurrencyType(GameManager.gameSave.Currency);
	}
}
