/*
 * Plays the sound and animation for a hand that has just been put on the table, and clears cards
 * off a table area again. EffectAnimation reads the shared currentTableHands vector and
 * currentPlayer: in the ZH_TW language it first plays a voice clip on that seat's AudioSource,
 * then sets up the sprites under the area's "Effects" child and plays an Animation clip chosen by
 * the hand type and the area's tag. Reset later stops that animation, sets the layer back from 8
 * to 0, and returns every card child to the "CardSpawner" pool while keeping the area's fixed
 * children. ChangeSprite is the null-tolerant sprite setter both of them use for text sprites.
 */
using System;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public partial class GamePlayManager : MonoBehaviour
{	
	//--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧---------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧
	// Get transform & change sprite 
	void ChangeSprite(Transform tempTransform, string spriteName){
		// Silently does nothing when the transform is null or has no tk2dSprite, so callers can
		// pass the result of a FindChild lookup straight in.
		if(tempTransform != null){
			if(tempTransform.GetComponent<tk2dSprite>() != null){
				tempTransform.GetComponent<tk2dSprite>().SetSprite(spriteName);
			}
		}
	}
	//--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧---------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧
	
	//--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧---------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧
	// EffectAnimation
	void EffectAnimation(Transform parent){
		// Voice playback only happens in the ZH_TW language; in every other language the method
		// goes straight to the visual effect below.
		if(GameManager.language_Type == "ZH_TW"){
			// The seat decides which AudioSource plays and which voice index is read; the four
			// seat branches are identical apart from those two fields.
			switch(currentPlayer){
			case "CPU_1":
				// Voice index 1 and 2 use the woman_1 and woman_2 sets, 3 and 4 use man_1 and
				// man_2; any other index plays no voice.
				switch(cpu_1_Voice_Index){
				// 女生語音１
				case 1:
					// A single card with y 13 and z 4 (the card the later branch marks as 大老二)
					// gets entry 0 of the voice set; a single with y 13 and any other z matches
					// none of these branches and stays silent.
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_1_AudioPlayer.PlayOneShot(woman_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						// Every other single card uses the shared effectClips[1] sound instead of
						// a voice line, so gameManager.effectClips needs at least two entries.
						cpu_1_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_1_AudioPlayer.PlayOneShot(woman_1[(int)currentTableHands.x - 1]);
					}
					break;
				// 女生語音２
				case 2:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_1_AudioPlayer.PlayOneShot(woman_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_1_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_1_AudioPlayer.PlayOneShot(woman_2[(int)currentTableHands.x - 1]);
					}
					break;
				case 3:
					// 男生語音１
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_1_AudioPlayer.PlayOneShot(man_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_1_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						// man_1 is the only set with alternative lines for four-of-a-kind and
						// straight flush.
						if(currentTableHands.x == 6){
							// The int overload of Random.Range excludes its maximum, so x 6 picks
							// entry 5 or 6 and x 7 picks entry 7 or 8. man_1 therefore needs at
							// least nine clips, while the other sets only reach entry x - 1.
							cpu_1_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(5, 7)]);
						}else if(currentTableHands.x == 7){
							cpu_1_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(7, 9)]);
						}else{
							cpu_1_AudioPlayer.PlayOneShot(man_1[(int)currentTableHands.x - 1]);
						}
					}
					break;
				case 4:
					// 男生語音２
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_1_AudioPlayer.PlayOneShot(man_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_1_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_1_AudioPlayer.PlayOneShot(man_2[(int)currentTableHands.x - 1]);
					}
					break;
				}
				break;
			// Same selection as CPU_1, using cpu_2_AudioPlayer and cpu_2_Voice_Index.
			case "CPU_2":
				switch(cpu_2_Voice_Index){
				// 女生語音１
				case 1:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_2_AudioPlayer.PlayOneShot(woman_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_2_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_2_AudioPlayer.PlayOneShot(woman_1[(int)currentTableHands.x - 1]);
					}
					break;
				// 女生語音２
				case 2:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_2_AudioPlayer.PlayOneShot(woman_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_2_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_2_AudioPlayer.PlayOneShot(woman_2[(int)currentTableHands.x - 1]);
					}
					break;
				// 男生語音１
				case 3:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_2_AudioPlayer.PlayOneShot(man_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_2_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						if(currentTableHands.x == 6){
							cpu_2_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(5, 7)]);
						}else if(currentTableHands.x == 7){
							cpu_2_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(7, 9)]);
						}else{
							cpu_2_AudioPlayer.PlayOneShot(man_1[(int)currentTableHands.x - 1]);
						}
					}
					break;
				// 男生語音２
				case 4:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_2_AudioPlayer.PlayOneShot(man_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_2_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_2_AudioPlayer.PlayOneShot(man_2[(int)currentTableHands.x - 1]);
					}
					break;
				}
				break;
			// Same selection again, using cpu_3_AudioPlayer and cpu_3_Voice_Index.
			case "CPU_3":
				switch(cpu_3_Voice_Index){
				// 女生語音１
				case 1:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_3_AudioPlayer.PlayOneShot(woman_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_3_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_3_AudioPlayer.PlayOneShot(woman_1[(int)currentTableHands.x - 1]);
					}
					break;
				// 女生語音２
				case 2:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_3_AudioPlayer.PlayOneShot(woman_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_3_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_3_AudioPlayer.PlayOneShot(woman_2[(int)currentTableHands.x - 1]);
					}
					break;
				case 3:
					// 男生語音１
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_3_AudioPlayer.PlayOneShot(man_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_3_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						if(currentTableHands.x == 6){
							cpu_3_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(5, 7)]);
						}else if(currentTableHands.x == 7){
							cpu_3_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(7, 9)]);
						}else{
							cpu_3_AudioPlayer.PlayOneShot(man_1[(int)currentTableHands.x - 1]);
						}
					}
					break;
				case 4:		// 男生語音２
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						cpu_3_AudioPlayer.PlayOneShot(man_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						cpu_3_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						cpu_3_AudioPlayer.PlayOneShot(man_2[(int)currentTableHands.x - 1]);
					}
					break;
				}
				break;
			// The human seat uses player_AudioPlayer and player_Voice_Index with the same rules.
			case "Player":
				switch(player_Voice_Index){
				// 女生語音１
				case 1:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						player_AudioPlayer.PlayOneShot(woman_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						player_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						player_AudioPlayer.PlayOneShot(woman_1[(int)currentTableHands.x - 1]);
					}
					break;
				// 女生語音２
				case 2:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						player_AudioPlayer.PlayOneShot(woman_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						player_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						player_AudioPlayer.PlayOneShot(woman_2[(int)currentTableHands.x - 1]);
					}
					break;
				case 3:
					// 男生語音１
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						player_AudioPlayer.PlayOneShot(man_1[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						player_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						if(currentTableHands.x == 6){
							player_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(5, 7)]);
						}else if(currentTableHands.x == 7){
							player_AudioPlayer.PlayOneShot(man_1[(int)UnityEngine.Random.Range(7, 9)]);
						}else{
							player_AudioPlayer.PlayOneShot(man_1[(int)currentTableHands.x - 1]);
						}
					}
					break;
				// 男生語音２
				case 4:
					if(currentTableHands.x == 1 && currentTableHands.y == 13 && currentTableHands.z == 4){
						player_AudioPlayer.PlayOneShot(man_2[0]);
					}else if(currentTableHands.x == 1 && currentTableHands.y != 13){
						player_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					}else if(currentTableHands.x > 1 && currentTableHands.x != 100 && currentTableHands.x != 13){
						player_AudioPlayer.PlayOneShot(man_2[(int)currentTableHands.x - 1]);
					}
					break;
				}
				break;
			// An unknown currentPlayer plays no sound, but the visual effect below still runs.
			default:
				break;
			}
		}
		
		// 因為「龍」出牌時不會出現動畫，所以要把 effect 提前出現
		if(parent != dragonCards_Transform){
			// Effects is switched on for every hand type except when the area is the dragon area,
			// including types that only play "PlayCard". FindChild returns null when the child is
			// missing, and the next call would then throw.
			parent.FindChild("Effects").gameObject.SetActive(true);
		}
		// The float x is truncated to an int hand type. Type 2, 100 and any value without a case
		// of its own only get the plain "PlayCard" clip.
		switch((int)currentTableHands.x){
		default: parent.GetComponent<Animation>().Play("PlayCard"); break;
		case 1: 																			// 一張牌型
			// Only the top single card gets the framed banner; other singles fall to the plain
			// "PlayCard" clip in the else branch.
			if(currentTableHands.y == 13 && currentTableHands.z == 4){	// 當打出大老二時
				// The Effects children are matched by name; children with other names are left
				// unchanged.
				foreach(Transform eachTransform in parent.FindChild("Effects")){
					switch(eachTransform.name){
					case "Frame":
						eachTransform.gameObject.SetActive(true);
						// Frame and Ribbon call GetComponent directly and so must carry a
						// tk2dSprite, while Text goes through ChangeSprite, which tolerates a
						// missing one.
						eachTransform.GetComponent<tk2dSprite>().SetSprite("effect_frame_2");
						break;
					case "Ribbon":
						eachTransform.GetComponent<tk2dSprite>().SetSprite("ribbons_blue2");
						break;
					case "Text":
						// The text sprite is the hand prefix plus the language code, for example
						// "big2_ZH_TW" in the ZH_TW language.
						ChangeSprite(eachTransform, "big2_" + GameManager.language_Type);
						break;
					}
				}
				// The area's tag, "1" to "4", picks the seat-specific effect clip; an area with
				// any other tag plays no animation for this hand.
				switch(parent.tag){
				case "1": 
					// AddClip registers the clip on the area's Animation under this name, so the
					// Play call that follows can find it by that name.
					parent.GetComponent<Animation>().AddClip(effectClip_Cpu_1, "Effect_CPU_1");
					parent.GetComponent<Animation>().Play("Effect_CPU_1"); 
					break;
				case "2": 
					ChangeLayer(parent, 8);// change layer, to make left hand show frount of effect. PlayerHand == 8
					parent.GetComponent<Animation>().AddClip(effectClip_Cpu_2, "Effect_CPU_2");
					parent.GetComponent<Animation>().Play("Effect_CPU_2"); 
					break;
				case "3": 
					parent.GetComponent<Animation>().AddClip(effectClip_Cpu_3, "Effect_CPU_3");
					parent.GetComponent<Animation>().Play("Effect_CPU_3");
					break;
				case "4": 
					// Tags 2 and 4 both move the area to layer 8; Reset sets it back to layer 0
					// when the area is cleared.
					ChangeLayer(parent, 8);
					parent.GetComponent<Animation>().AddClip(effectClip_Player, "Effect_Player");
					parent.GetComponent<Animation>().Play("Effect_Player");
					break;
				}
			}else{
				parent.GetComponent<Animation>().Play("PlayCard");
			}
			
			break;
			
		case 3: // 三張牌型
			foreach(Transform eachTransform in parent.FindChild("Effects")){
				switch(eachTransform.name){
				// Frame is set on or off explicitly in every case because the same Effects
				// children are reused from hand to hand. A frame shown for an earlier 大老二 or
				// four-card hand would otherwise stay visible.
				case "Frame": eachTransform.gameObject.SetActive(false);break;
				case "Ribbon": eachTransform.GetComponent<tk2dSprite>().SetSprite("ribbons_blue3");break;
				case "Text": ChangeSprite(eachTransform, "toak_" + GameManager.language_Type);break;
				}
			}
			// Same tag-to-clip dispatch as in the single-card case; each hand type below repeats
			// it unchanged.
			switch(parent.tag){
			case "1": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_1, "Effect_CPU_1");
				parent.GetComponent<Animation>().Play("Effect_CPU_1"); 
				break;
			case "2": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_2, "Effect_CPU_2");
				parent.GetComponent<Animation>().Play("Effect_CPU_2"); 
				break;
			case "3": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_3, "Effect_CPU_3");
				parent.GetComponent<Animation>().Play("Effect_CPU_3");
				break;
			case "4": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Player, "Effect_Player");
				parent.GetComponent<Animation>().Play("Effect_Player");
				break;
			}
			break;
		case 4: // 順子
			foreach(Transform eachTransform in parent.FindChild("Effects")){
				switch(eachTransform.name){
				case "Frame": eachTransform.gameObject.SetActive(false);break;
				// Straights share the blue three-part ribbon with three of a kind; only the text
				// sprite tells them apart.
				case "Ribbon": eachTransform.GetComponent<tk2dSprite>().SetSprite("ribbons_blue3");break;
				case "Text": ChangeSprite(eachTransform, "straight_" + GameManager.language_Type);break;
				}
			}
			switch(parent.tag){
			case "1": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_1, "Effect_CPU_1");
				parent.GetComponent<Animation>().Play("Effect_CPU_1"); 
				break;
			case "2": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_2, "Effect_CPU_2");
				parent.GetComponent<Animation>().Play("Effect_CPU_2"); 
				break;
			case "3": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_3, "Effect_CPU_3");
				parent.GetComponent<Animation>().Play("Effect_CPU_3"); 
				break;
			case "4": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Player, "Effect_Player");
				parent.GetComponent<Animation>().Play("Effect_Player"); 
				break;
			}
			break;
		case 5: // 葫蘆
			foreach(Transform eachTransform in parent.FindChild("Effects")){
				switch(eachTransform.name){
				case "Frame": eachTransform.gameObject.SetActive(false);break;
				// The full house switches to the red three-part ribbon and still has no frame.
				case "Ribbon": eachTransform.GetComponent<tk2dSprite>().SetSprite("ribbons_red3");break;
				case "Text": ChangeSprite(eachTransform, "fullHouse_" + GameManager.language_Type);break;
				}
			}
			switch(parent.tag){
			case "1": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_1, "Effect_CPU_1");
				parent.GetComponent<Animation>().Play("Effect_CPU_1"); 
				break;
			case "2": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_2, "Effect_CPU_2");
				parent.GetComponent<Animation>().Play("Effect_CPU_2"); 
				break;
			case "3": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_3, "Effect_CPU_3");
				parent.GetComponent<Animation>().Play("Effect_CPU_3"); 
				break;
			case "4": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Player, "Effect_Player");
				parent.GetComponent<Animation>().Play("Effect_Player"); 
				break;
			}
			break;
		case 6: // 四張牌型
			foreach(Transform eachTransform in parent.FindChild("Effects")){
				switch(eachTransform.name){
				case "Frame": 
					eachTransform.gameObject.SetActive(true);
					
					// Four-card hands use effect_frame_1 and the plain red ribbon, unlike
					// effect_frame_2 and the blue ribbon used for 大老二.
					eachTransform.GetComponent<tk2dSprite>().SetSprite("effect_frame_1");
					break;
				case "Ribbon": eachTransform.GetComponent<tk2dSprite>().SetSprite("ribbons_red");break;
				case "Text": ChangeSprite(eachTransform, "foak_" + GameManager.language_Type);break;
				}
			}
			switch(parent.tag){
			case "1": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_1, "Effect_CPU_1");
				parent.GetComponent<Animation>().Play("Effect_CPU_1"); 
				break;
			case "2": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_2, "Effect_CPU_2");
				parent.GetComponent<Animation>().Play("Effect_CPU_2"); 
				break;
			case "3": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_3, "Effect_CPU_3");
				parent.GetComponent<Animation>().Play("Effect_CPU_3"); 
				break;
			case "4": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Player, "Effect_Player");
				parent.GetComponent<Animation>().Play("Effect_Player"); 
				break;
			}
			break;
		case 7: // 同花順
			foreach(Transform eachTransform in parent.FindChild("Effects")){
				switch(eachTransform.name){
				case "Frame": 
					eachTransform.gameObject.SetActive(true);
					// Straight flush uses the same frame and ribbon as four of a kind; only the
					// text sprite differs.
					eachTransform.GetComponent<tk2dSprite>().SetSprite("effect_frame_1");
					break;
				case "Ribbon": eachTransform.GetComponent<tk2dSprite>().SetSprite("ribbons_red");break;
				case "Text": ChangeSprite(eachTransform, "straightFlush_" + GameManager.language_Type);break;
				}
			}
			switch(parent.tag){
			case "1": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_1, "Effect_CPU_1");
				parent.GetComponent<Animation>().Play("Effect_CPU_1"); 
				break;
			case "2": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_2, "Effect_CPU_2");
				parent.GetComponent<Animation>().Play("Effect_CPU_2"); 
				break;
			case "3": 
				parent.GetComponent<Animation>().AddClip(effectClip_Cpu_3, "Effect_CPU_3");
				parent.GetComponent<Animation>().Play("Effect_CPU_3"); 
				break;
			case "4": 
				ChangeLayer(parent, 8);
				parent.GetComponent<Animation>().AddClip(effectClip_Player, "Effect_Player");
				parent.GetComponent<Animation>().Play("Effect_Player"); 
				break;
			}
			break;
		case 13: // 龍
			// 如果有牌的 child 多於 4 個 => 意思是 有牌出現在畫面上
			while(playerTableTransforms.childCount > 4){
				// Moving a child to a new parent during the foreach changes the indices of its
				// siblings, so one pass can skip cards; the while loop repeats the sweep until the
				// count falls to four.
				foreach(Transform childTransform in playerTableTransforms){
					// 如果是牌，執行 return pool
					if(childTransform.name != "Effects" && childTransform.name != "Pass" && childTransform.name != "YouWin" && childTransform.name != "Clear"){
						// The card is moved to the new parent before the active check, so inactive
						// cards also leave the table and the count still drops.
						childTransform.parent = spawnerTransform;
						if(childTransform.gameObject.activeSelf){
							PoolManager.Pools["CardSpawner"].Despawn(childTransform);
						}
					}
				}
			}
			// The dragon shows its text under the area's own YouWin child instead of under
			// Effects; both lookups must succeed, or the chain throws.
			Transform youwin_Transform = parent.FindChild("YouWin").FindChild("Text");
			ChangeSprite(youwin_Transform, "dragon_" + GameManager.language_Type);
			
			// One shared dragon clip is used, whatever the area's tag.
			parent.GetComponent<Animation>().AddClip(effectClip_Dragon, "Effect_Dragon");
			parent.GetComponent<Animation>().Play("Effect_Dragon");
			break;
		}
	}
	
	//--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧---------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧
	// Reset
	void Reset(Transform parentTransform){
		// targetIndex is the number of fixed children the area keeps once all of its cards are
		// gone.
		int targetIndex = 0;
		if(parentTransform == playerTableTransforms){
			// Player table: Effects, Pass, YouWin and Clear stay, matching the four names skipped
			// below.
			targetIndex = 4;
		}else if(parentTransform == dragonCards_Transform){
			// Dragon area: only YouWin stays.
			targetIndex = 1;
		}else{
			// Any other table area: Effects, Pass and Clear stay.
			targetIndex = 3;
		}
		
		// 停止倒放動畫
		parentTransform.GetComponent<Animation>().Stop();
		
		// The dragon area has no Pass child, so the lookup is skipped there instead of returning
		// null.
		if(parentTransform != dragonCards_Transform){
			parentTransform.FindChild("Pass").gameObject.SetActive(false);
		}
		// Each pass first puts the area back on layer 0, undoing the layer 8 that EffectAnimation
		// sets for tags 2 and 4. The loop then repeats until enough cards have been moved out to
		// leave only targetIndex children.
		while(parentTransform.childCount > targetIndex){
			// 改變 layer，為了各層之間可以照正確順序顯示
			ChangeLayer(parentTransform, 0);
			
			// 清空 該層的牌
			foreach(Transform childTransform in parentTransform){
				// Plain table areas keep their three fixed children; every other child is treated
				// as a card.
				if(parentTransform != playerTableTransforms && parentTransform != dragonCards_Transform){
					// Every card leaves the table, active or not, so childCount drops to
					// targetIndex; the active ones go back to the pool.
					if(childTransform.name != "Effects" && childTransform.name != "Pass" && childTransform.name != "Clear"){
						childTransform.parent = spawnerTransform;
						if(childTransform.gameObject.activeSelf){
							PoolManager.Pools["CardSpawner"].Despawn(childTransform);
						}
					}
				}else if(parentTransform == dragonCards_Transform){
					// In the dragon area every child except YouWin counts as a card.
					if(childTransform.name != "YouWin"){
						childTransform.parent = spawnerTransform;
						if(childTransform.gameObject.activeSelf){
							PoolManager.Pools["CardSpawner"].Despawn(childTransform);
						}
					}
				}else{
					// The player table keeps all four fixed children, the same set the dragon case
					// in EffectAnimation skips.
					if(childTransform.name != "Effects" && childTransform.name != "Pass" && childTransform.name != "YouWin" && childTransform.name != "Clear"){
						childTransform.parent = spawnerTransform;
						if(childTransform.gameObject.activeSelf){
							PoolManager.Pools["CardSpawner"].Despawn(childTransform);
						}
					}
				}
			}
		}
	}
	//--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧---------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧✧--------✧✧✧✧✧✧✧✧✧✧✧
}
