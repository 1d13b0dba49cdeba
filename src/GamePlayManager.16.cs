/*
 * Handles each left-button release during play for the human South seat. A ray from the main
 * camera finds the clicked object, and its name picks the action. The actions are: toggling the
 * bottom button bar, opening settings, clearing a selection, passing, playing the raised cards,
 * cycling through suggested hands, and raising a group of one hand type. State is shared through
 * fields kept in step across calls. own_Deck_List and own_DeckTransform_List are parallel lists,
 * so the same index is one card. currentSelections and currentTransforms hold the raised cards.
 * smart_Counter and smart_Index record which suggestion list is showing and which entry of it. The
 * turn fields handOrder, currentUpperHandOrder, playOrder and currentTableHands move the turn on
 * to East after South passes or plays.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class GamePlayManager : MonoBehaviour {


	#region Local
	/// <summary>
	/// Polled input handler that acts only on the frame the left button is released, so one click
	/// triggers one action. Every action is chosen by the exact GameObject name of the hit
	/// transform. Renaming a button in the scene silently disables its case, because the switch has
	/// no default.
	/// </summary>
	public void MouseDetection()
	{
		if (Input.GetMouseButtonUp (0)) 
		{

			// Any touch or drag preview left over from before this release is dropped before the
			// click is handled.
			shouldPlayAnimation = false;
			tempTouchSelection = null;

			RaycastHit hit ;
			// Camera.main must exist. The ray goes from the current mouse screen position into the
			// scene.
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only colliders within 100 world units of the camera can be hit. A click on empty
			// space does nothing at all, not even the click sound.
			if (Physics.Raycast(ray,out hit,100f)){

				// The click sound plays for every hit object that is not tagged "Card", whether or
				// not a case below handles it. While isNoHand is set the sound is suppressed
				// entirely.
				if(hit.transform.tag != "Card"&&!isNoHand)
				{
					button_AudioPlayer.PlayOneShot (gameManager.effectClips [0]);
				}

				switch (hit.transform.name)
				{
				// Flips the persisted "HideBar" flag, plays the matching bar animation and
				// relabels the toggle. The label shows the new bar state: when the flag was true
				// it becomes false, "Buttons_Show" plays and the text reads "On". The flag lives
				// in ObscuredPrefs, so the choice survives restarts.
				case "btn_Quick":
					if(ObscuredPrefs.GetBool("HideBar")){
						ObscuredPrefs.SetBool("HideBar",false);
						bottom_Transform.GetComponent<Animation>().Play("Buttons_Show");
						hideText.text = "On";
					}
					else{
						ObscuredPrefs.SetBool("HideBar",true);
						bottom_Transform.GetComponent<Animation>().Play("Buttons_Hide");
						hideText.text = "Off";
					}
				
					break;
				case "btn_Setting":
					// The button sprite is restored to its normal frame on release.
					hit.transform.GetComponent<tk2dSprite>().SetSprite("btn_setting");
					// Settings open only once dealing has finished and all four hands, the three
					// CPU hands and South's, still hold cards. This blocks the panel mid-deal and
					// after a hand has been emptied.
					if (hasFinishedDrawing && cpu_1_Deck_List.Count > 0 && cpu_2_Deck_List.Count > 0 && cpu_3_Deck_List.Count > 0 && own_Deck_List.Count > 0) {
						// From active play the mask is shown and the scene goes to
						// InitializingSetting. From any other state the scene goes to
						// TransitionSetting instead, and the mask is not touched here.
						switch (GameManager.sceneState) {
						case State.Playing :
							mask_Obj.SetActive (true);
							GameManager.sceneState = State.InitializingSetting;
							break;
						default :
							GameManager.sceneState = State.TransitionSetting;
							break;
						}

					}

					break;
				case "btn_Reset":
					// Both halves of the reset button's background are set to the pink frame
					// before its release animation plays.
					btn_Reset_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink");
					btn_Reset_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink");
					btn_Reset_Sprite.GetComponent<Animation> ().Play ("Button_Out");

					// Lowers every raised card in South's hand. own_DeckTransform_List[i] is the
					// slot transform, and its "Card" child carries the Cards state, the Animation
					// and the sprite.
					for(int i = 0 ; i < own_DeckTransform_List.Count ; i ++)
					{
						if(own_DeckTransform_List[i].FindChild ("Card").GetComponent<Cards>().selfState == State.Up)
						{
							own_DeckTransform_List[i].FindChild ("Card").GetComponent<Cards>().selfState = State.Down;
							own_DeckTransform_List[i].FindChild ("Card").GetComponent<Animation>().Play("Card_Down");
							// The selection lists are cleared on each raised card found, so after
							// the loop nothing is selected however many cards were up.
							currentSelections.Clear ();
							currentTransforms.Clear ();

							// HandsCheck is run with the now-empty selection as both arguments, so
							// whatever it derives from the current selection is recomputed for
							// "nothing selected".
							HandsCheck(currentSelections,currentSelections);

							// The count is read after HandsCheck runs. When currentTransforms is
							// empty, the greying left by a previous suggestion is removed from
							// every card and from each child sprite layered on it.
							if(currentTransforms.Count <= 0)
							{
								foreach(Transform t in own_DeckTransform_List)
								{
									t.FindChild("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

									foreach(Transform child in t.FindChild("Card"))
									{
										child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
									}

								}
							}
						}

					}


					// Resets the suggestion cursor. "0" matches no case label in the Tip or
					// hand-type buttons, so the next press of any of them takes its default branch
					// and rebuilds its list from scratch.
					smart_Index = 0;
					smart_Counter = "0";


					break;
				case "btn_Pass":
					// Passing is allowed only on South's turn and only when South did not lay the
					// hand now on the table. South cannot pass on its own lead.
					if(handOrder == HandOrder.South&&currentUpperHandOrder != HandOrder.South)
					{
						// A pass voice line plays only for the "ZH_TW" language. Random.Range with
						// int arguments excludes the upper bound, so Range(7,9) picks clip 7 or 8
						// and Range(9,11) picks clip 9 or 10. Voice index 4 always uses clip 7,
						// and any other index or language plays nothing.
						switch (GameManager.language_Type)
						{
							case "ZH_TW":
								switch (player_Voice_Index)
								{
									case 1:
										player_AudioPlayer.PlayOneShot (woman_1 [UnityEngine.Random.Range(7,9)]);
										break;
									case 2:
										player_AudioPlayer.PlayOneShot (woman_2 [UnityEngine.Random.Range(7,9)]);
										break;
									case 4:
										player_AudioPlayer.PlayOneShot (man_2 [7]);
										break;
									case 3:
										player_AudioPlayer.PlayOneShot (man_1 [UnityEngine.Random.Range(9,11)]);
										break;
								}
								break;
						}

						// The pass button goes back to its green frame and its attention animation
						// stops, whether or not the pass is accepted below.
						btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite>().SetSprite ("btn_bg_green");
						btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite>().SetSprite ("btn_bg_green");
						btn_Pass_Sprite.GetComponent<Animation> ().Stop ();
						// The suggestion cursor is reset for the same reason as on btn_Reset, so
						// the next turn's first Tip or type press rebuilds its list.
						smart_Index = 0;
						smart_Counter = "0";
						// Table code 100 and code 0 both stand for a table with nothing to beat,
						// as the Tip builder treats them. Passing is accepted only when a real
						// hand, any other code, is on the table.
						if(currentTableHands.x!= 100&&currentTableHands.x!= 0)
						{
							// South's table area is reset and plays the "Pass" animation, and the
							// middle buttons slide out because South's turn is ending.
							Reset (playerTableTransforms);
							playerTableTransforms.GetComponent<Animation> ().Play ("Pass");
							middleButtonsAnim.Play("Middle_Out");
							// Only the East case is handled. If East owns the table, the table
							// code goes to 100 before the turn moves to East. For any other owner
							// currentTableHands is left as it is.
							switch (currentUpperHandOrder)
							{
							case HandOrder.East :
								currentTableHands = new Vector4 (100, 0, 0, 0);
								break;
							}

							// The turn goes to East, the next seat. ButtonReset(0) is then called
							// with the same argument as after a play.
							handOrder = HandOrder.East;
							ButtonReset (0);

							// Any cards South had raised but not played are lowered and
							// unselected, using the same per-card routine as btn_Reset.
							for (int i = 0; i < own_DeckTransform_List.Count; i++) {
								if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up) {
									own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
									own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");
									currentSelections.Clear ();
									currentTransforms.Clear ();

									HandsCheck (currentSelections, currentSelections);

									if (currentTransforms.Count <= 0) {
										foreach (Transform t in own_DeckTransform_List) {
											t.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

											foreach (Transform child in t.FindChild("Card")) {
												child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
											}

										}
									}
								}
							}

							// Clears the no-playable-hand notice and the greying, so neither carries
							// over into South's next turn.
							if (isNoHand == true) {
								
								isNoHand = false;
								noHand_Transform.FindChild ("noCards_").GetComponent<Animation> ().Play ("NoHand_Out");
								foreach (Transform t in own_DeckTransform_List) {
									t.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
									foreach (Transform child in t.FindChild("Card")) {
										child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
									}
								}
							}

						}
						else
						{
							// When the table shows code 0 or 100, only the button's release
							// animation plays. No state changes, so the turn stays with South.
							btn_Pass_Sprite.GetComponent<Animation>().Play("Button_Out");
						}

						// playOrder is copied from handOrder. After an accepted pass it becomes
						// East, and otherwise it stays South.
						playOrder = handOrder;
					}

					break;
				case "btn_Play":
					// Playing needs South's turn and canPlayHands. The flag is cleared further
					// down after a play and whenever a hand-type button rebuilds its suggestion,
					// so it has to be set again before a second play.
					if(handOrder == HandOrder.South)
					{
						if(canPlayHands == true)
						{
							btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite>().SetSprite ("btn_bg_green");
							btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite>().SetSprite ("btn_bg_green");
							btn_Play_Sprite.GetComponent<Animation> ().Stop ();
							// The table takes the hand code of the current selection
							// (currentHands) before ResultCheck sees the selection, South's hand
							// and the seat.
							currentTableHands  = currentHands;
							
							ResultCheck(currentSelections,own_Deck_List,handOrder);
							
							List<float> Selector = new List<float>();
							List<Transform> Selector_Transform = new List<Transform>();
							
							// For table code 5, the code btn_FullHouse uses, the order in which
							// the five cards are laid out depends on where the triple sits. With
							// selection x values 3,3,3,9,9 the first three match and are below the
							// fourth, so transforms are ordered right to left by local x. With
							// 3,3,9,9,9 the test fails and they go left to right.
							if(currentTableHands.x == 5)
							{
								
								currentSelections.Sort((a,b) => a.x.CompareTo(b.x));
							
								if(currentSelections[0].x == currentSelections[1].x && currentSelections[0].x == currentSelections[2].x && currentSelections[0].x < currentSelections[3].x)
								{
									currentTransforms.Sort((a,b) => b.localPosition.x.CompareTo(a.localPosition.x));
								}
								else
								{
									currentTransforms.Sort((a,b) => a.localPosition.x.CompareTo(b.localPosition.x));
								}


							}
							else
							{
								// Every other hand type is laid out left to right by the cards'
								// current local x in the hand.
								currentTransforms.Sort((a,b) => a.localPosition.x.CompareTo(b.localPosition.x));
							}
							
							// The body clears currentTransforms at its end, so this loop runs once
							// per press.
							while(currentTransforms.Count > 0)
							{
								
								for(int i =0;i < currentTransforms.Count;i++)
								{
									// A selected transform is matched to its index in
									// own_DeckTransform_List. The z value at the same index of
									// own_Deck_List is then taken as that card's key, which relies
									// on the two lists staying parallel.
									for(int j = 0; j < own_DeckTransform_List.Count ; j ++)
									{
										if(own_DeckTransform_List[j] == currentTransforms[i])
										{
											Selector.Add(own_Deck_List[j].z);

											Selector_Transform.Add(own_DeckTransform_List[j]);
										}
										
									}
									
								}
								
								
								List<Vector3> currentCurrentCards = new List<Vector3>();
								// Each key pulls its card data out of own_Deck_List into
								// currentCurrentCards, the data that CardPlacement receives
								// together with the transforms.
								foreach(float e in Selector)
								{
									for(int k = 0; k < own_Deck_List.Count ; k ++)
									{
										if(own_Deck_List[k].z == e)
										{
											currentCurrentCards.Add(own_Deck_List[k]);
											
											own_Deck_List.Remove(own_Deck_List[k]);
										}
									}
								}
								
								
								// The played transforms leave South's hand list as well. After
								// this pass both hand lists have lost the played cards.
								foreach(Transform s in Selector_Transform)
								{
									if(own_DeckTransform_List.Contains(s))
									{
										own_DeckTransform_List.Remove(s);
									}
								}

								
								// CardPlacement receives the played transforms, their card data
								// and South's table area. Both selection lists are cleared
								// afterwards, because those cards are no longer in the hand.
								CardPlacement(currentTransforms,currentCurrentCards,playerTableTransforms);
								currentTransforms.Clear();
								currentSelections.Clear();
							}

							// Both hand lists are re-sorted after the removals so that index i
							// again names the same card in each. Transforms are sorted by screen x
							// and data by the x field.
							own_DeckTransform_List.Sort((a,b) => a.localPosition.x.CompareTo(b.localPosition.x));
							own_Deck_List.Sort((a,b) => a.x.CompareTo(b.x));
							
							
							// SortPlayerCards rearranges the remaining cards. HandsCheck then
							// recomputes what the new hand can form with the now-empty selection.
							SortPlayerCards();
							
							HandsCheck(own_Deck_List,currentSelections);
							
							// South now owns the table (currentUpperHandOrder), and the turn
							// passes to East. canPlayHands is cleared so a second press cannot
							// play again.
							canPlayHands = false;
							currentUpperHandOrder = HandOrder.South;
							handOrder = HandOrder.East;
							
							// Full colour is restored on every remaining card, which removes any
							// greying left by a suggestion.
							foreach(Transform t in own_DeckTransform_List)
							{
								t.Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
								
								foreach(Transform child in t.FindChild("Card"))
								{
									child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
								}
								
							}
							smart_Counter = "0";
							smart_Index = 0;

							// The middle buttons slide out and the suggestion cursor is reset, as
							// at the end of a pass.
							middleButtonsAnim.Play("Middle_Out");
							ButtonReset(0);
							
							// LastOneCheck runs only when exactly one card remains. An empty hand
							// skips it.
							if(own_Deck_List.Count > 0)
							{
								if(own_Deck_List.Count == 1)
								{
									LastOneCheck(lastOne_Player);
								}
							}

							// A final sweep lowers any card still flagged Up after the play and
							// re-runs HandsCheck on an empty selection, like btn_Reset.
							for (int i = 0; i < own_DeckTransform_List.Count; i++)
							{
								if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up)
								{
									own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
									own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");
									currentSelections.Clear ();
									currentTransforms.Clear ();
									HandsCheck (currentSelections, currentSelections);

									if (currentTransforms.Count <= 0)
									{

										foreach (Transform t in own_DeckTransform_List)
										{

											t.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

											foreach (Transform child in t.FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
											}
										}
									}
								}
							}

							// playOrder follows handOrder, which is East after a successful play.
							playOrder = handOrder;
						}
					}

					break;
				case "btn_Tip":
					// The Tip button's frame and release animation are updated before the Tip
					// logic runs.
					btn_Tip_Sprite.FindChild ("Left").GetComponent<tk2dSprite>().SetSprite ("btn_bg_green");
					btn_Tip_Sprite.FindChild ("Right").GetComponent<tk2dSprite>().SetSprite ("btn_bg_green");
					btn_Tip_Sprite.GetComponent<Animation> ().Play ("Button_Out");
					
					// Tip behaves differently while isNoHand is set. The else branch further down
					// turns the press into a pass.
					if(isNoHand == false)
					{
						
						// smart_Counter "10" means a tip list was already built this turn, so the
						// press only moves to the next suggestion. Any other value rebuilds the
						// list in the default branch.
						switch(smart_Counter)
						{
						case "10":
						
							// HandsCheck is refreshed on the full hand, then the selection is
							// emptied so that only the next suggestion's cards end up selected.
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
							currentSelections.Clear();
							currentTransforms.Clear();
					
							
							if(tipTransform_List.Count > 0)
							{
								// Steps the cursor round the list. With three suggestions and
								// smart_Index at 2, the index becomes 3, which is greater than 2,
								// so it wraps to 0.
								smart_Index +=1;
								
								if(smart_Index > tipTransform_List.Count -1)
								{
									smart_Index = 0;
								}
								
								// Each card in the hand is raised if it belongs to the chosen
								// suggestion, and lowered and dimmed otherwise. Membership is
								// tested on transform references, not on card values.
								for(int j =0;j < own_DeckTransform_List.Count ; j ++)
								{
									if(tipTransform_List[smart_Index].Contains(own_DeckTransform_List[j]))
									{
										
										// A lowered member is raised, played "Card_Up" and given
										// full colour. One already up is only added back to the
										// selection, because the list was cleared above.
										// HandsCheck is rerun after each card is added, so the
										// selection state follows as it grows.
										switch(own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List[j].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List[j].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[j].Find("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											// own_Deck_List[j] is added alongside
											// own_DeckTransform_List[j], which keeps the two
											// selection lists parallel like the hand lists.
											currentSelections.Add(own_Deck_List[j]);
											currentTransforms.Add(own_DeckTransform_List[j]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										case State.Up :
											

											currentSelections.Add(own_Deck_List[j]);
											currentTransforms.Add(own_DeckTransform_List[j]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
										
									}
								
									else
									{
										// Cards outside the suggestion that are raised are taken
										// out of both selection lists and lowered.
										switch(own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											
											if(currentSelections.Contains(own_Deck_List[j]))
											{
												currentSelections.Remove(own_Deck_List[j]);
											}
											
											if(currentTransforms.Contains(own_DeckTransform_List[j]))
											{
												currentTransforms.Remove(own_DeckTransform_List[j]);
											}
											
											own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[j].Find("Card").GetComponent<Animation>().Play("Card_Down");
											
											break;
										}
										
										// Non-members are tinted to half brightness with full
										// alpha. The tint is applied to the card sprite and to
										// each child sprite, so the whole card greys out evenly.
										float dimmedValue = 0.5f;
										own_DeckTransform_List[j].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[j].Find("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
										
									}
										
								}

							}
							else
							{
								// With no suggestions at all, the same voice line as a pass plays,
								// under the same language and voice-index rules.
								switch (GameManager.language_Type)
								{
									case "ZH_TW":
										switch (player_Voice_Index)
										{
											case 1:
												player_AudioPlayer.PlayOneShot (woman_1 [UnityEngine.Random.Range(7,9)]);
												break;
											case 2:
												player_AudioPlayer.PlayOneShot (woman_2 [UnityEngine.Random.Range(7,9)]);
												break;
											case 4:
												player_AudioPlayer.PlayOneShot (man_2 [7]);
												break;
											case 3:
												player_AudioPlayer.PlayOneShot (man_1 [UnityEngine.Random.Range(9,11)]);
												break;
										}
										break;
								}

								// Every card is lowered and returned to full colour, so no partial
								// selection stays on screen after an empty tip.
								foreach(Transform t in own_DeckTransform_List)
								{
									
									switch(t.Find("Card").GetComponent<Cards>().selfState)
									{
									case State.Up :
										t.Find("Card").GetComponent<Cards>().selfState = State.Down;
										t.Find("Card").GetComponent<Animation>().Play("Card_Down");
										break;
									}
									
									t.Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
									
									foreach(Transform child in t.Find("Card"))
									{
										child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
									}
								
								}
							}
							
							break;
						default :
							// Rebuilds the suggestion list. This Clear empties
							// smartTransform_List, so the count check that follows always passes.
							smartTransform_List.Clear();

							if(smartTransform_List.Count <= 0)
							{
								// A fresh tipTransform_List is created, so suggestions from a
								// previous build never carry over.
								tipTransform_List = new List<List<Transform>>();

								// Which hand types are searched depends on the table's hand code.
								// For table code N the first search uses smart_Counter N, and the
								// searched codes match the type buttons: 2 pair, 3 toak, 4
								// straight, 5 full house, 6 foak, 7 straight flush.
								switch((int)currentTableHands.x)
								{
								// Code 0, nothing to beat: every type South holds is collected in
								// order straight, full house, toak, pair, singles, foak, straight
								// flush. Each type is searched only if its btn_...Counts value,
								// read after the HandsCheck call below, is positive.
								case 0:
									// -1 so that the increment after the build lands on the first
									// suggestion, index 0.
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									if(btn_straightCounts > 0)
									{

										smartTransform_List.Clear();
										smart_Counter = "4";
										// HandsCheck is run with smart_Counter set to a type code,
										// and smartTransform_List is read afterwards as that
										// type's groups of transforms.
										HandsCheck(own_Deck_List,currentSelections);

										if(smartTransform_List.Count > 0)
										{

											// AddRange copies the group references into
											// tipTransform_List, so clearing smartTransform_List
											// on the next line does not remove them from the tip
											// list.
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									
									if(btn_fullHouseCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "5";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{

											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									
									if(btn_toakCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "3";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{

											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									
									if(btn_pairCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "2";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{

											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									// Singles ("1") are searched without any count gate, so on a
									// free lead at least the singles search always runs.
									smart_Counter = "1";
									HandsCheck(own_Deck_List,currentSelections);

									if(smartTransform_List.Count > 0)
									{
						
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();
									
									
									// Four of a kind and straight flushes come last, so the
									// stronger combinations appear at the end of the cycle.
									if(btn_foakCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{

											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									
									if(btn_straightflushCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										
										if(smartTransform_List.Count > 0)
										{

											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									break;
								// Code 1: singles first, then any straight flushes and four of a
								// kind, each gated by the current...Counts value for that type.
								case 1:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smartTransform_List.Clear();
									smart_Counter = "1";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentStraightFlushCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(currentFoAKCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								// Code 2 follows the same pattern as code 1: pairs first, then
								// straight flushes, then four of a kind.
								case 2:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smart_Counter = "2";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentStraightFlushCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(currentFoAKCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								// Code 3 follows the same pattern: triples first, then straight
								// flushes, then four of a kind.
								case 3:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smart_Counter = "3";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentStraightFlushCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(currentFoAKCounts > 0)
									{
										smartTransform_List.Clear();
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								// Code 4: straights first, then four of a kind before straight
								// flushes, the reverse of the order for codes 1 to 3. Here the
								// Clear before each bomb search is the one left by the step
								// before.
								case 4:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smart_Counter = "4";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentFoAKCounts > 0)
									{
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(currentStraightFlushCounts > 0)
									{
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								// Code 5: full houses first, then four of a kind, then straight
								// flushes.
								case 5:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smart_Counter = "5";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentFoAKCounts > 0)
									{
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(currentStraightFlushCounts > 0)
									{
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								// Code 6: four of a kind first, then straight flushes. There is no
								// four-of-a-kind gate here, because the type is already searched
								// directly.
								case 6:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smart_Counter = "6";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentStraightFlushCounts > 0)
									{
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								// Code 7: only straight flushes are searched.
								case 7:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									smart_Counter = "7";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();
									break;
								// Code 100 builds the same free-lead list as code 0, in the same
								// order. Any table code outside the listed cases leaves
								// tipTransform_List empty, and the press then only switches
								// smart_Counter to "10".
								case 100:
									smart_Index = -1;
									smartTransform_List.Clear();
									HandsCheck(own_Deck_List,currentSelections);

									if(btn_straightCounts > 0)
									{
										smart_Counter = "4";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(btn_fullHouseCounts > 0)
									{
										smart_Counter = "5";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(btn_toakCounts > 0)
									{
										smart_Counter = "3";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(btn_pairCounts > 0)
									{
										smart_Counter = "2";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									smart_Counter = "1";
									HandsCheck(own_Deck_List,currentSelections);
									if(smartTransform_List.Count > 0)
									{
										tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
									}
									smartTransform_List.Clear();

									if(currentFoAKCounts > 0)
									{
										smart_Counter = "6";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}

									if(currentStraightFlushCounts > 0)
									{
										smart_Counter = "7";
										HandsCheck(own_Deck_List,currentSelections);
										if(smartTransform_List.Count > 0)
										{
											tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
										}
										smartTransform_List.Clear();
									}
									break;
								}

								// The mode switches to cycling, so later Tip presses only step
								// through the list built here.
								smart_Counter = "10";

								// HandsCheck is refreshed with smart_Counter "10" on the full
								// hand, and the selection is cleared before the first suggestion
								// is applied.
								smartTransform_List.Clear();
								HandsCheck(own_Deck_List,currentSelections);
								
								currentSelections.Clear();
								currentTransforms.Clear();
								
								if(tipTransform_List.Count > 0)
								{
									// From -1 the cursor moves to 0. It then wraps past the end,
									// as in the "10" branch.
									smart_Index +=1;
									
									if(smart_Index > tipTransform_List.Count -1)
									{
										smart_Index = 0;
									}
									
									// The first suggestion is applied exactly as in the "10"
									// branch: members are raised and selected, and the rest are
									// lowered and dimmed.
									for(int j =0;j < own_DeckTransform_List.Count ; j ++)
									{
										if(tipTransform_List[smart_Index].Contains(own_DeckTransform_List[j]))
										{
											
											switch(own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState)
											{
											case State.Down :
												own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState = State.Up;
												own_DeckTransform_List[j].Find("Card").GetComponent<Animation>().Play("Card_Up");
												own_DeckTransform_List[j].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
												
												foreach(Transform child in own_DeckTransform_List[j].Find("Card"))
												{
													child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
												}
												
												currentSelections.Add(own_Deck_List[j]);
												currentTransforms.Add(own_DeckTransform_List[j]);
												
												HandsCheck(currentSelections,currentSelections);
												
												break;
											case State.Up :


												
												currentSelections.Add(own_Deck_List[j]);
												currentTransforms.Add(own_DeckTransform_List[j]);
												
												HandsCheck(currentSelections,currentSelections);
												
												break;
											}
										}
										
										else
										{
											// Raised non-members are removed from both selection
											// lists and lowered before they are dimmed.
											switch(own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState)
											{
											case State.Up :
												
												if(currentSelections.Contains(own_Deck_List[j]))
												{
													currentSelections.Remove(own_Deck_List[j]);
												}
												
												if(currentTransforms.Contains(own_DeckTransform_List[j]))
												{
													currentTransforms.Remove(own_DeckTransform_List[j]);
												}
												
												own_DeckTransform_List[j].Find("Card").GetComponent<Cards>().selfState = State.Down;
												own_DeckTransform_List[j].Find("Card").GetComponent<Animation>().Play("Card_Down");
												
												break;
											}
											
											float dimmedValue = 0.5f;
											own_DeckTransform_List[j].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
											
											foreach(Transform child in own_DeckTransform_List[j].Find("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
											}
											
										}
									}
									
								}
							}

							break;
						} 

					}
					else
					{
						// While isNoHand is set, Tip acts as a pass on South's turn. Unlike
						// btn_Pass, it does not check who owns the table.
						if(handOrder == HandOrder.South)
						{
							// As with btn_Pass, the pass goes through only when the table shows a
							// code other than 100 or 0. Otherwise the press does nothing here.
							if(currentTableHands.x != 100 && currentTableHands.x != 0)
							{
								// The Tip button's attention animation stops and South's table
								// area is reset before the pass voice line.
								btn_Tip_Sprite.GetComponent<Animation> ().Stop ();
								Reset (playerTableTransforms);
								switch (GameManager.language_Type)
								{
									case "ZH_TW":
										switch (player_Voice_Index)
										{
										case 1:
											player_AudioPlayer.PlayOneShot (woman_1 [UnityEngine.Random.Range(7,9)]);
											break;
										case 2:
											player_AudioPlayer.PlayOneShot (woman_2 [UnityEngine.Random.Range(7,9)]);
											break;
										case 4:
											player_AudioPlayer.PlayOneShot (man_2 [7]);
											break;
										case 3:
											player_AudioPlayer.PlayOneShot (man_1 [UnityEngine.Random.Range(9,11)]);
											break;
										}
										break;
								}
								
								// Same turn-ending visuals as btn_Pass: the "Pass" animation and
								// the middle buttons sliding out.
								playerTableTransforms.GetComponent<Animation> ().Play ("Pass");
								middleButtonsAnim.Play("Middle_Out");
								// When East, the next seat, holds the table, it is reset to 100,
								// a free lead.
								switch (currentUpperHandOrder)
								{
								case HandOrder.East :
									currentTableHands = new Vector4 (100, 0, 0, 0);
									break;
								}
								
								// The turn moves to East with the same ButtonReset argument used
								// after a pass or a play.
								handOrder = HandOrder.East;
								ButtonReset (0);
								
								// Raised cards are lowered and unselected, and HandsCheck is rerun
								// on the empty selection.
								for (int i = 0; i < own_DeckTransform_List.Count; i++) {
									if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up) {
										own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
										own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");
										currentSelections.Clear ();
										currentTransforms.Clear ();
										
										HandsCheck (currentSelections, currentSelections);
										
										if (currentTransforms.Count <= 0) {
											foreach (Transform t in own_DeckTransform_List) {
												t.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												
												foreach (Transform child in t.FindChild("Card")) {
													child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
												}
												
											}
										}
									}
								}

								// The no-hand notice animates out and all cards return to full
								// colour, so the greyed hand does not carry into the next turn.
								if (isNoHand) {
									isNoHand = false;
									noHand_Transform.FindChild ("noCards_").GetComponent<Animation> ().Play ("NoHand_Out");
									foreach(Transform t in own_DeckTransform_List)
									{
										t.FindChild("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
										
										foreach(Transform child in t.FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
										}
										
									}
								}

								// playOrder is updated only when this pass was accepted.
								playOrder = handOrder;
							}
						}
					}

					break;
				case "btn_Pair":
					// The press animation plays, and "Button_Idle" is queued to start once
					// "Button_Out" finishes.
					hit.transform.GetComponent<Animation>().Play("Button_Out");

					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");

					// Hand-type buttons do nothing until dealing has finished.
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						// "2" means this button was the last one pressed, so smartTransform_List
						// still holds the pair groups from an earlier HandsCheck. The press moves
						// to the next group.
						case "2":
					
							if(smartTransform_List.Count > 0)
							{
								// The selection is emptied, then the cursor moves forward. With
								// four pairs and smart_Index at 3, it becomes 4, which is greater
								// than 3, so it wraps to 0.
								currentSelections.Clear();
								currentTransforms.Clear();
								smart_Index +=1;

								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}
						
								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// Cards in the chosen pair are raised and selected. All others
									// are lowered if up and dimmed to half brightness.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].Find("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no groups, every raised card is lowered. Colours are
								// restored only when isNoHand is clear, so a greyed no-hand
								// display is kept.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// First press, or a press after another type or Tip was used: the
							// cursor goes to 0, smart_Counter becomes "2", and HandsCheck refills
							// smartTransform_List with the pair groups.
							smart_Index = 0;
							smart_Counter = "2";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
					
							currentSelections.Clear();
							currentTransforms.Clear();
							// Rebuilding clears canPlayHands, so the selection has to be
							// re-validated before btn_Play will act.
							canPlayHands = false;
					
					
							// The first group found is raised and every other card is dimmed. If
							// no pairs exist, the else branch lowers everything instead.
							if(smartTransform_List.Count > 0)
							{
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}

											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);

											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
								
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
								
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}	
							}
							else
							{
								// Same empty case as the cycle branch: raised cards go down, and
								// greying is kept while isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
					}
					
					break;
				case "btn_Toak":
					// btn_Toak uses the same two-branch scheme as btn_Pair with code "3". A repeat
					// press cycles through the triples already found, and any other press rebuilds
					// the list.
					hit.transform.GetComponent<Animation>().Play("Button_Out");
					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");
					
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						case "3":
	
							if(smartTransform_List.Count > 0)
							{
								currentSelections.Clear();
								currentTransforms.Clear();
								// The cursor moves forward and wraps back to 0 once it passes the
								// last triple group.
								smart_Index +=1;

								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}

								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// Members of the chosen triple are raised and selected. Every
									// other card is lowered and dimmed.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no triples, all raised cards are lowered and colours are
								// kept grey while isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// The rebuild starts at the first triple group and clears
							// canPlayHands, like the pair rebuild.
							smart_Index = 0;
							smart_Counter = "3";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
					
							currentSelections.Clear();
							currentTransforms.Clear();
							canPlayHands = false;
					
							if(smartTransform_List.Count > 0)
							{
								
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
								
							}
							else
							{
								// If the rebuild finds no triples, the hand is reset in the same
								// way.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
					}
					
					break;

				case "btn_Straight":
					// btn_Straight follows the same scheme with code "4", the code the Tip builder
					// also uses for straights.
					hit.transform.GetComponent<Animation>().Play("Button_Out");
					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");
					
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						case "4":
							if(smartTransform_List.Count > 0)
							{
								currentSelections.Clear();
								currentTransforms.Clear();
								// The cursor steps through the straights and wraps to 0 after the
								// last one.
								smart_Index +=1;

								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}

								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// Only transforms in the chosen straight are raised. Cards
									// already up are re-added to the selection without replaying
									// the animation.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].Find("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no straights, everything is lowered and full colour is
								// restored unless isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// The rebuild runs HandsCheck with "4" and shows the first straight,
							// or resets the hand if none exist.
							smart_Index = 0;
							smart_Counter = "4";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
							
							currentSelections.Clear();
							currentTransforms.Clear();
							canPlayHands = false;
							
							
							if(smartTransform_List.Count > 0)
							{
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
								
							}
							else
							{
								// This empty-result reset is identical to the cycle branch's.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
						
					}
					
					break;
				case "btn_Flush":
					// btn_Flush uses code "8". No table case in the Tip builder searches this
					// code, so flushes appear only through this button.
					hit.transform.GetComponent<Animation>().Play("Button_Out");
					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");
					
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						case "8":
	
							if(smartTransform_List.Count > 0)
							{
								currentSelections.Clear();
								currentTransforms.Clear();
								// The cursor steps through the flush groups and wraps to 0 after
								// the last one.
								smart_Index +=1;

								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}

								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// Members of the chosen flush are raised and selected.
									// Non-members are lowered and dimmed to 0.5.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no flush groups, raised cards are lowered and greying is
								// kept while isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// The rebuild sets "8", asks HandsCheck for flush groups and clears
							// canPlayHands before showing the first group.
							smart_Index = 0;
							smart_Counter = "8";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
					
							currentSelections.Clear();
							currentTransforms.Clear();
							canPlayHands = false;
					
					
							if(smartTransform_List.Count > 0)
							{
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
								
							}
							else
							{
								// If no flush is found, the hand is reset in the same way.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
					}
					
					break;
				case "btn_FullHouse":
					// btn_FullHouse uses code "5", the same code the table uses when btn_Play
					// orders a full house by where its triple sits.
					hit.transform.GetComponent<Animation>().Play("Button_Out");
					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");
					
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						case "5":
	
							if(smartTransform_List.Count > 0)
							{
								currentSelections.Clear();
								currentTransforms.Clear();
								// The cursor cycles through full-house groups, wrapping after the
								// last one.
								smart_Index +=1;
								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}

								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// Cards in the chosen full house are raised and the rest are
									// dimmed. The raised ones are added to both selection lists in
									// hand order.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no full houses, all raised cards are lowered and colours
								// are restored only when isNoHand is clear.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// The rebuild fills smartTransform_List for code "5" and shows its
							// first group.
							smart_Index = 0;
							smart_Counter = "5";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
					
							currentSelections.Clear();
							currentTransforms.Clear();
							canPlayHands = false;
					
							if(smartTransform_List.Count > 0)
							{
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
								
							}
							else
							{
								// If the rebuild finds no full house, the hand is reset in the
								// same way.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
						
					}
					
					break;
				case "btn_Foak":
					// btn_Foak uses code "6", the four-of-a-kind code that the Tip builder adds
					// after the same-type suggestions.
					hit.transform.GetComponent<Animation>().Play("Button_Out");
					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");
					
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						case "6":
	
							if(smartTransform_List.Count > 0)
							{
								currentSelections.Clear();
								currentTransforms.Clear();
								// The cursor cycles through the four-of-a-kind groups and wraps to
								// 0.
								smart_Index +=1;
								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}

								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// The chosen group is raised and selected. Every other card is
									// lowered and dimmed.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no groups, everything is lowered, with greying kept while
								// isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// The rebuild starts at group 0 with code "6" and clears canPlayHands.
							smart_Index = 0;
							smart_Counter = "6";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
					
							currentSelections.Clear();
							currentTransforms.Clear();
							canPlayHands = false;
					
					
							if(smartTransform_List.Count > 0)
							{
	
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
								
							}
							else
							{
								// The empty result resets the hand as in the cycle branch.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
						
					}
					
					break;
				case "btn_StraightFlush":
					// btn_StraightFlush uses code "7", the last type the Tip builder searches for
					// most table codes.
					hit.transform.GetComponent<Animation>().Play("Button_Out");
					hit.transform.GetComponent<Animation>().PlayQueued("Button_Idle");
					
					if(hasFinishedDrawing == true)
					{
						switch(smart_Counter)
						{
						case "7":
	
							if(smartTransform_List.Count > 0)
							{
								currentSelections.Clear();
								currentTransforms.Clear();
								// The cursor cycles through the straight-flush groups and wraps to
								// 0 after the last one.
								smart_Index +=1;
								if(smart_Index > smartTransform_List.Count -1)
								{
									smart_Index =  0;
								}

								for(int i = 0 ; i < own_DeckTransform_List.Count ; i++)
								{
									// Members of the chosen straight flush are raised and
									// selected. Non-members are lowered and dimmed to half
									// brightness.
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
							}
							else
							{
								// With no straight flushes, raised cards are lowered and full
								// colour is restored unless isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						default :
							// The rebuild sets "7", asks HandsCheck for straight-flush groups,
							// clears canPlayHands, and shows the first group or resets the hand.
							smart_Index = 0;
							smart_Counter = "7";
							smartTransform_List.Clear();
							HandsCheck(own_Deck_List,currentSelections);
					
							currentSelections.Clear();
							currentTransforms.Clear();
							canPlayHands = false;
					
					
							if(smartTransform_List.Count > 0)
							{
								for(int i =0;i < own_DeckTransform_List.Count ; i ++)
								{
									if(smartTransform_List[smart_Index].Contains(own_DeckTransform_List[i]))
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Down :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Up;
											own_DeckTransform_List [i].Find("Card").GetComponent<Animation>().Play("Card_Up");
											own_DeckTransform_List [i].Find("Card").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											
											foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
											{
												child.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
											}
											
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											break;
										case State.Up :
											currentSelections.Add(own_Deck_List[i]);
											currentTransforms.Add(own_DeckTransform_List[i]);
											
											HandsCheck(currentSelections,currentSelections);
											
											break;
										}
									}
									else
									{
										switch(own_DeckTransform_List[i].Find("Card").GetComponent<Cards>().selfState)
										{
										case State.Up :
											own_DeckTransform_List [i].Find("Card").GetComponent<Cards>().selfState = State.Down;
											own_DeckTransform_List[i].Find("Card").GetComponent<Animation>().Play("Card_Down");
											break;
										}
										
										float dimmedValue = 0.5f;
										own_DeckTransform_List[i].Find("Card").GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										
										foreach(Transform child in own_DeckTransform_List[i].FindChild("Card"))
										{
											child.GetComponent<tk2dSprite>().color = new Color(dimmedValue,dimmedValue,dimmedValue,1);
										}
									}
								}
								
							}
							else
							{
								// If the rebuild finds no straight flush, every raised card goes
								// down, and greying stays while isNoHand is set.
								foreach (Transform t in own_DeckTransform_List) {
									switch (t.Find ("Card").GetComponent<Cards> ().selfState) {
									case State.Up:
										t.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
										t.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");
										break;
									}
									
									if (isNoHand == false) {
										t.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										
										foreach (Transform child in t.FindChild("Card")) {
											child.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
										}
									}
									
								}
							}
							break;
						}
					}
					break;
				}

			}
		}

	}

	#endregion
}
