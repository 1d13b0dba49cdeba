/*
 * Turns the first finger's touches into table input for the seated player. A ray from the main
 * camera finds the object under the finger. On press and drag it raises or lowers hand cards and
 * gives buttons their pressed look. On release it acts only if the finger lifts over the same
 * object it first touched. The chosen cards sit in currentSelections and currentTransforms, which
 * are filled from own_Deck_List and own_DeckTransform_List at the same index, and HandsCheck runs
 * again after most changes. The hint buttons and the Tip button share smart_Counter, smart_Index,
 * smartTransform_List and tipTransform_List to step through suggested card groups, while Play,
 * Pass and Tip can hand the turn from South to East.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public partial class GamePlayManager
{
	/// <summary>
	/// Reads only touch index 0, so other fingers are ignored. Both raycasts reach 100 world units
	/// from Camera.main and can only hit objects that have colliders, so cards and buttons need
	/// colliders to respond. firstRayInfo, secondRayInfo, currentTouchSelection, tempTouchSelection
	/// and shouldPlayAnimation are fields, so their values carry from frame to frame across the
	/// press, drag and release of one touch.
	/// </summary>
	public void TouchDetection ()
	{
		// With no finger down, control falls to the two else branches at the end of the method,
		// which only repaint the Play button from canPlayHands.
		if (Input.touchCount > 0) {
			// Press and drag frames share this block. A Stationary finger skips it, so holding
			// still on a card does not toggle that card again.
			if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved) {
				// A miss goes to the else branch further down. There a new touch clears all touch
				// state, and a finger that has slid off a pressed button gets that button's normal
				// look back.
				if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.GetTouch (0).position), out firstRayInfo, 100)) {
					// Only the object under the finger at touch-down becomes
					// currentTouchSelection. The release code compares the lift point against it,
					// so a tap counts only when press and lift land on the same object.
					if (Input.GetTouch (0).phase == TouchPhase.Began && currentTouchSelection == null && firstRayInfo.transform != null) {
						currentTouchSelection = firstRayInfo.transform;
						// Cards play their sound at touch-down, while other objects play theirs on
						// release further below. No card sound plays while isNoHand is set.
						if (currentTouchSelection.tag == "Card" && isNoHand == false) {
							button_AudioPlayer.PlayOneShot (gameManager.effectClips [1]);

						}
					}

					// Drag-to-select. When the finger slides from one card onto a different card,
					// the card left behind gets canEnter back and the new card becomes the
					// selection. Example: press on A, which is raised and blocked; slide to B,
					// which unblocks A and toggles B; slide back to A, which unblocks B and
					// toggles A again, lowering it.
					if (Input.GetTouch (0).phase == TouchPhase.Moved && currentTouchSelection != null && firstRayInfo.transform != null && currentTouchSelection.tag == "Card" && firstRayInfo.transform.tag == "Card" && isNoHand == false && currentTouchSelection != firstRayInfo.transform) {
						// The card left behind must be unblocked here, or the finger could not
						// toggle it again on a later pass over it.
						currentTouchSelection.GetComponent<Cards> ().canEnter = true;
						currentTouchSelection = firstRayInfo.transform;

						tempTouchSelection = currentTouchSelection;

						button_AudioPlayer.PlayOneShot (gameManager.effectClips [1]);
					}

					// This block runs on every press or drag frame that hits something, whether or
					// not the touch began on a card. Only objects tagged "Card" are handled; any
					// other tag does nothing here.
					if (firstRayInfo.transform != null) {
						switch (firstRayInfo.transform.tag) {
						case "Card":
							// canEnter lets a card toggle at most once each time the finger enters
							// it. It is cleared after the toggle below and set back when the
							// finger moves to another card, when a touch starts on empty space, or
							// when the touch ends.
							if (firstRayInfo.transform.GetComponent<Cards> ().canEnter == true && isNoHand == false) {
								switch (firstRayInfo.transform.GetComponent<Cards> ().selfState) {
								// State.Up marks a raised card that is part of the selection. This
								// branch lowers the card and takes it back out of the selection
								// lists.
								case State.Up:
									firstRayInfo.transform.GetComponent<Cards> ().selfState = State.Down;
									firstRayInfo.transform.GetComponent<Animation> ().Play ("Card_Down");
									// own_Deck_List and own_DeckTransform_List are read at the
									// same index everywhere in this method, so they must stay in
									// the same order. The slot for the touched card is found by
									// comparing the slot's world x with the card's world x, so two
									// slots at one x would both match.
									for (int i = 0; i < own_DeckTransform_List.Count; i++) {
										if (own_DeckTransform_List [i].position.x == firstRayInfo.transform.position.x) {
											currentSelections.Remove (own_Deck_List [i]);
											currentTransforms.Remove (own_DeckTransform_List [i]);

											// Both arguments to HandsCheck are currentSelections,
											// which is re-evaluated after the card is removed.
											HandsCheck (currentSelections, currentSelections);
											// If the lowered card was the last one chosen, every
											// card and its child sprites go back to full white,
											// which means nothing is dimmed when nothing is
											// chosen. Otherwise only the lowered card is greyed to
											// 0.5, matching the other unchosen cards.
											if (currentTransforms.Count <= 0) {
												foreach (Transform temp in own_DeckTransform_List) {
													temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp2 in temp.FindChild ("Card")) {
														temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
												}
											} else {
												firstRayInfo.transform.transform.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in firstRayInfo.transform) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}
										}
									}
									break;
								// Raising a card shows it in full colour and adds it to the
								// selection. The loop then dims every slot that is not in
								// currentTransforms, so the hand ends with the chosen cards bright
								// and the rest grey.
								case State.Down:
									firstRayInfo.transform.GetComponent<Cards> ().selfState = State.Up;
									firstRayInfo.transform.GetComponent<Animation> ().Play ("Card_Up");
									firstRayInfo.transform.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
									foreach (Transform temp in firstRayInfo.transform) {
										temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
									}
									// This loop is the same slot search by world x as the lowering
									// branch, but it also walks every slot to repaint the cards
									// that are not chosen.
									for (int i = 0; i < own_DeckTransform_List.Count; i++) {
										if (own_DeckTransform_List [i].position.x == firstRayInfo.transform.position.x) {
											currentSelections.Add (own_Deck_List [i]);
											currentTransforms.Add (own_DeckTransform_List [i]);
											HandsCheck (currentSelections, currentSelections);
										}
										// This test runs for every slot, after the matching slot
										// may have been added in the same iteration, so the card
										// that was just raised is never dimmed.
										if (!currentTransforms.Contains (own_DeckTransform_List [i])) {
											own_DeckTransform_List [i].FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
											foreach (Transform temp2 in own_DeckTransform_List [i].FindChild ("Card")) {
												temp2.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
											}
										}
									}

									break;
								}
								// canEnter is cleared after either toggle direction, so later
								// Moved frames over the same card leave it alone until the finger
								// leaves.
								firstRayInfo.transform.GetComponent<Cards> ().canEnter = false;
							}
							break;
						}
					}



					// Gives a button its pressed look once per touch while the finger is over the
					// object it first touched. Setting shouldPlayAnimation below keeps this from
					// repeating on later frames. It also tells the miss branch that a pressed look
					// may need undoing if the finger slides off.
					if (shouldPlayAnimation == false && currentTouchSelection != null && firstRayInfo.transform != null && currentTouchSelection == firstRayInfo.transform) {
						tempTouchSelection = currentTouchSelection;

						switch (firstRayInfo.transform.name) {
						// btn_Quick has no pressed look; its work is done on release.
						case "btn_Quick":
							break;
						case "btn_Setting":
							// The settings button swaps to its press sprite. Its normal sprite
							// comes back either in the slide-off branch or on release.
							firstRayInfo.transform.GetComponent<tk2dSprite> ().SetSprite ("btn_setting_press");

							break;
						case "btn_Reset":
							// Reset is drawn from two halves, Left and Right, and both get the
							// pink press sprite before Button_In plays. The slide-off code checks
							// the Left half to see whether this press look is showing.
							btn_Reset_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink_press");
							btn_Reset_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink_press");
							btn_Reset_Sprite.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_Pass":
							
							// Pass shows a press only on South's turn. When South holds the table,
							// the button turns black instead of green, and the release code then
							// does nothing.
							if (handOrder == HandOrder.South) {

								if (currentUpperHandOrder == HandOrder.South) {
									btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
									btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
									btn_Pass_Sprite.GetComponent<Animation> ().Play ("Button_In");

								} else {
									btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green_press");
									btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green_press");
									btn_Pass_Sprite.GetComponent<Animation> ().Play ("Button_In");

								}
							}

							break;
						case "btn_Play":
							// Play shows the green press only when canPlayHands is set. Otherwise
							// it stays black, and its release also requires canPlayHands.
							if (handOrder == HandOrder.South) {
								if (canPlayHands) {
									btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green_press");
									btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green_press");
									btn_Play_Sprite.GetComponent<Animation> ().Play ("Button_In");

								} else {
									btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
									btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
									btn_Play_Sprite.GetComponent<Animation> ().Play ("Button_In");

								}
							}

							break;
						// Tip always shows the green press, whatever the turn, because its release
						// can either suggest cards or pass.
						case "btn_Tip":
							btn_Tip_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green_press");
							btn_Tip_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green_press");
							btn_Tip_Sprite.GetComponent<Animation> ().Play ("Button_In");

							break;
						// The hand-type hint buttons share one press look: the running animation
						// is stopped, the Frame child gets the sprite spriteName + "Press", and
						// Button_In plays. Stopping first makes Button_In start cleanly even if
						// Button_Idle was looping.
						case "btn_Pair":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_Toak":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_Straight":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_Flush":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_FullHouse":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_Foak":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						case "btn_StraightFlush":
							firstRayInfo.transform.GetComponent<Animation> ().Stop ();
							firstRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Press");
							firstRayInfo.transform.GetComponent<Animation> ().Play ("Button_In");

							break;
						default:
							break;
						}
						// This is set after every name, including the default case. A card that
						// was touched first also marks the press as handled, so this block does
						// not keep running while the finger stays on it.
						shouldPlayAnimation = true;
					}
				} else {
					// A touch that starts on empty space clears all state left from the last
					// touch. A card still held as the selection first gets canEnter back, so the
					// next touch can toggle it.
					if (Input.GetTouch (0).phase == TouchPhase.Began) {

						if (currentTouchSelection != null && currentTouchSelection.tag == "Card" && isNoHand == false)
							currentTouchSelection.GetComponent<Cards> ().canEnter = true;

						currentTouchSelection = null;
						tempTouchSelection = null;

						shouldPlayAnimation = false;

					} else if (shouldPlayAnimation && tempTouchSelection != null) {
						switch (tempTouchSelection.name) {
						case "btn_Quick":
							break;
						case "btn_Setting":
							// The settings button only swaps its sprite back; it has no in/out
							// animation.
							tempTouchSelection.GetComponent<tk2dSprite> ().SetSprite ("btn_setting");
							break;
						case "btn_Reset":
							if (btn_Reset_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().CurrentSprite.name == "btn_bg_pink_press") {
								btn_Reset_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink");
								btn_Reset_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink");
								btn_Reset_Sprite.GetComponent<Animation> ().Play ("Button_Out");

							}

							break;
						case "btn_Pass":
							
							if (handOrder == HandOrder.South) {

								// While South holds the table the Pass button is set black,
								// whether or not it was lit, because its release does nothing in
								// that state.
								if (currentUpperHandOrder == HandOrder.South) {
									btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
									btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
									btn_Pass_Sprite.GetComponent<Animation> ().Play ("Button_Out");
								} else {
									if (btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().CurrentSprite.name == "btn_bg_green_press") {
										btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
										btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
										btn_Pass_Sprite.GetComponent<Animation> ().Play ("Button_Out");

									}
								} 

							}
							break;
						case "btn_Play":
							
							// Unlike the press branch, the Play restore here does not check
							// handOrder. It goes by canPlayHands alone: green if play is allowed,
							// black otherwise.
							if (canPlayHands) {
								if (btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().CurrentSprite.name == "btn_bg_green_press") {
									btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
									btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
									btn_Play_Sprite.GetComponent<Animation> ().Play ("Button_Out");
								}
							} else {
								btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
								btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
								btn_Play_Sprite.GetComponent<Animation> ().Play ("Button_Out");

							} 

							break;
						case "btn_Tip":

							if (btn_Tip_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().CurrentSprite.name == "btn_bg_green_press") {
								btn_Tip_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
								btn_Tip_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
								btn_Tip_Sprite.GetComponent<Animation> ().Play ("Button_Out");
							}

							break;
						// Button_Out plays now, and Button_Idle is queued so that it starts after
						// Button_Out finishes. The Frame child goes back from the "Press" sprite
						// to spriteName + "Frame".
						case "btn_Pair":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");


							break;
						case "btn_Toak":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");
 

							break;
						case "btn_Straight":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");


							break;
						case "btn_Flush":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");
 

							break;
						case "btn_FullHouse":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");


							break;
						case "btn_Foak":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");


							break;
						case "btn_StraightFlush":
							tempTouchSelection.GetComponent<Animation> ().Play ("Button_Out");
							tempTouchSelection.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							tempTouchSelection.GetComponent<Animation> ().PlayQueued ("Button_Idle");


							break;
						default:
							break;
						}
					}
					// Both fields are cleared for a new touch and for a slide-off alike. Because
					// currentTouchSelection is kept on a slide-off, sliding back onto the same
					// button gives it the pressed look again.
					tempTouchSelection = null;

					shouldPlayAnimation = false;
				}
			}

			// Release path. Canceled touches are handled the same way as Ended ones. The click
			// sound plays for any press that began on a non-card object, even if the finger lifts
			// somewhere else.
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				if (currentTouchSelection != null && currentTouchSelection.tag != "Card" && isNoHand == false) {
					button_AudioPlayer.PlayOneShot (gameManager.effectClips [0]);

				}
				// The press-look state is dropped before acting, so the next touch starts fresh
				// whatever the release does.
				shouldPlayAnimation = false;
				tempTouchSelection = null;

				// A second ray at the lift point confirms the tap. Nothing below runs unless it
				// hits the same Transform that was stored at touch-down. For a drag across cards
				// that is the last card entered, so no button acts.
				if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.GetTouch (0).position), out secondRayInfo, 100) && currentTouchSelection != null && secondRayInfo.transform != null) {
					if (currentTouchSelection == secondRayInfo.transform) {
						switch (secondRayInfo.transform.name) {
						case "btn_Quick":
							// HideBar is stored through ObscuredPrefs, so the choice outlasts the
							// session. Each tap flips it: true hides the bottom bar and the label
							// reads "Off", false shows the bar and the label reads "On".
							if (ObscuredPrefs.GetBool ("HideBar")) {
								ObscuredPrefs.SetBool ("HideBar", false);
								bottom_Transform.GetComponent<Animation> ().Play ("Buttons_Show");
								hideText.text = "On";

							} else {
								ObscuredPrefs.SetBool ("HideBar", true);
								bottom_Transform.GetComponent<Animation> ().Play ("Buttons_Hide");
								hideText.text = "Off";

							}

							break;
						case "btn_Setting":
							// Settings open only after dealing has finished and while all four
							// hands still hold cards. From State.Playing the mask is shown and the
							// scene moves to InitializingSetting; from any other scene state it
							// moves to TransitionSetting.
							secondRayInfo.transform.GetComponent<tk2dSprite> ().SetSprite ("btn_setting");
							if (hasFinishedDrawing && cpu_1_Deck_List.Count > 0 && cpu_2_Deck_List.Count > 0 && cpu_3_Deck_List.Count > 0 && own_Deck_List.Count > 0) {
								if (GameManager.sceneState == State.Playing) {
									mask_Obj.SetActive (true);
									GameManager.sceneState = State.InitializingSetting;
								} else {
									GameManager.sceneState = State.TransitionSetting;
								}
							}
							break;
						case "btn_Reset":
							btn_Reset_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink");
							btn_Reset_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_pink");
							btn_Reset_Sprite.GetComponent<Animation> ().Play ("Button_Out");
							// Every raised card is lowered. The selection lists are cleared
							// whenever a raised card is found, so if any card was up the lists end
							// empty and all cards end white.
							for (int i = 0; i < own_DeckTransform_List.Count; i++) {
								if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up) {
									own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
									own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");

									currentSelections.Clear ();
									currentTransforms.Clear ();
									HandsCheck (currentSelections, currentSelections);
									if (currentTransforms.Count <= 0) {
										foreach (Transform temp in own_DeckTransform_List) {
											temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
											foreach (Transform temp2 in temp.FindChild ("Card")) {
												temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
											}
										}
									}
								}
							}
							// smart_Counter "0" matches no case of any hint or Tip switch. The
							// next press of any of those buttons therefore takes its default
							// branch and builds its groups again.
							smart_Index = 0;
							smart_Counter = "0";
							break;
						case "btn_Pass":
							// A pass is possible only on South's turn, and only when another seat
							// holds the table.
							if (handOrder == HandOrder.South) {
								if (currentUpperHandOrder != HandOrder.South) {
									// Voice lines exist only for the ZH_TW language value; any
									// other language passes silently. Random.Range with int bounds
									// excludes the upper bound, so (7, 9) picks clip 7 or 8 and
									// (9, 11) picks clip 9 or 10, while man_2 uses clip 7 every
									// time.
									switch (GameManager.language_Type) {
									case "ZH_TW":
										switch (player_Voice_Index) {
										case 1:
											player_AudioPlayer.PlayOneShot (woman_1 [Random.Range (7, 9)]);
											break;
										case 2:
											player_AudioPlayer.PlayOneShot (woman_2 [Random.Range (7, 9)]);
											break;
										case 3:
											player_AudioPlayer.PlayOneShot (man_1 [Random.Range (9, 11)]);
											break;
										// Case 3 maps to man_1 and case 4 to man_2, as in the profile.
										case 4:
											player_AudioPlayer.PlayOneShot (man_2 [7]);
											break;
										}
										break;
									}
									btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
									btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
									// Stop leaves the button green and still, rather than playing
									// Button_Out as the refused-pass branch does.
									btn_Pass_Sprite.GetComponent<Animation> ().Stop ();
									// The hint state is reset so that hint groups built for this
									// hand are not reused after the turn moves on.
									smart_Index = 0;
									smart_Counter = "0";

									// The pass is carried out only when the table value is neither
									// 0 nor 100. With either of those values only Button_Out
									// plays, and handOrder stays South.
									if (currentTableHands.x != 100 && currentTableHands.x != 0) {
										// Reset clears South's table area before the Pass
										// animation plays on it, and the middle button row
										// animates out.
										Reset (playerTableTransforms);
										playerTableTransforms.GetComponent<Animation> ().Play ("Pass");
										middleButtonsAnim.Play ("Middle_Out");
										if (currentUpperHandOrder == HandOrder.East) {

											currentTableHands = new Vector4 (100, 0, 0, 0);
										}

										// The turn moves from South to East, then ButtonReset(0)
										// runs, as it does at every hand-off in this method.
										handOrder = HandOrder.East;
										ButtonReset (0);

										// Any cards left raised are lowered. The loop works like
										// the Reset button's, so the hand ends with nothing chosen
										// and every card white.
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up) {
												own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
												own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");

												currentSelections.Clear ();
												currentTransforms.Clear ();
												HandsCheck (currentSelections, currentSelections);
												if (currentTransforms.Count <= 0) {
													foreach (Transform temp in own_DeckTransform_List) {
														temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
														foreach (Transform temp2 in temp.FindChild ("Card")) {
															temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
														}
													}
												}
											}
										}
										// Passing also ends the no-hand state: its overlay
										// animates out, and every card and its child sprites are
										// set back to white.
										if (isNoHand) {
											isNoHand = false;
											noHand_Transform.FindChild ("noCards_").GetComponent<Animation> ().Play ("NoHand_Out");
											foreach (Transform temp in own_DeckTransform_List) {
												temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild ("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									} else {
										btn_Pass_Sprite.GetComponent<Animation> ().Play ("Button_Out");
									}
									// playOrder copies handOrder after every Pass release that
									// reaches this point. It becomes East when the pass was taken
									// and stays South when it was refused.
									playOrder = handOrder;
								}
							}
							break;
						case "btn_Play":


							if (handOrder == HandOrder.South) {
								// Play acts only on South's turn with canPlayHands set; in any
								// other case the release does nothing.
								if (canPlayHands) {
									btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
									btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
									btn_Play_Sprite.GetComponent<Animation> ().Stop ();
									// currentHands is a Vector4 and is copied by value into the
									// table value. ResultCheck then gets the chosen cards, the
									// whole hand and the seat, before any card leaves the hand.
									currentTableHands = currentHands;

									ResultCheck (currentSelections, own_Deck_List, handOrder);

									List<float> tempOrder_List = new List<float> ();
									List<Transform> tempTransform_List = new List<Transform> ();
									// For table value 5 the selection is sorted by x, and the
									// order of the slots depends on where the matching three lie.
									// Example: x values 3,3,3,9,9 make the first three equal and
									// lower than the fourth, so the slots are ordered right to
									// left by local x. With 4,4,9,9,9 the first three differ, so
									// the slots go left to right. Indexes 0 to 3 are read, so this
									// branch needs at least four chosen cards.
									if (currentTableHands.x == 5) {
										currentSelections.Sort ((a, b) => a.x.CompareTo (b.x));
										if (currentSelections [0].x == currentSelections [1].x && currentSelections [0].x == currentSelections [2].x && currentSelections [0].x < currentSelections [3].x) {
											currentTransforms.Sort ((a, b) => b.localPosition.x.CompareTo (a.localPosition.x));
										} else {
											currentTransforms.Sort ((a, b) => a.localPosition.x.CompareTo (b.localPosition.x));
										}
									} else {
										currentTransforms.Sort ((a, b) => a.localPosition.x.CompareTo (b.localPosition.x));
									}



									// The while loop makes one pass, because both lists are
									// cleared at its end. It records the z of each chosen card as
									// a key. Cards with those z values move from own_Deck_List
									// into tempCards_List, the chosen slots are removed from
									// own_DeckTransform_List, and slots and cards go together to
									// CardPlacement for South's table area.
									while (currentTransforms.Count > 0) {
										// tempOrder_List follows the order of currentTransforms,
										// which was just sorted, so CardPlacement receives the
										// cards in that sorted order.
										for (int i = 0; i < currentTransforms.Count; i++) {
											for (int j = 0; j < own_DeckTransform_List.Count; j++) {
												if (own_DeckTransform_List [j] == currentTransforms [i]) {
													tempOrder_List.Add (own_Deck_List [j].z);
													tempTransform_List.Add (own_DeckTransform_List [j]);
												}
											}
										}

										List<Vector3> tempCards_List = new List<Vector3> ();
										foreach (float f in tempOrder_List) {
											for (int k = 0; k < own_Deck_List.Count; k++) {
												// z values are compared as floats with ==, so each
												// card needs its own z for exactly one card to move
												// per chosen slot.
												if (own_Deck_List [k].z == f) {
													tempCards_List.Add (own_Deck_List [k]);
													own_Deck_List.Remove (own_Deck_List [k]);
												}
											}
										}

										foreach (Transform t in tempTransform_List) {
											if (own_DeckTransform_List.Contains (t)) {
												own_DeckTransform_List.Remove (t);
											}
										}

										// currentTransforms still holds the played slots at this
										// point. It is cleared only after CardPlacement returns.
										CardPlacement (currentTransforms, tempCards_List, playerTableTransforms);

										currentTransforms.Clear ();
										currentSelections.Clear ();

									}



									// Slots are re-sorted by local x and cards by their x value,
									// each on its own. Index i in both lists keeps pointing at the
									// same card only while those two orders agree.
									own_DeckTransform_List.Sort ((a, b) => a.localPosition.x.CompareTo (b.localPosition.x));
									own_Deck_List.Sort ((a, b) => a.x.CompareTo (b.x));



									SortPlayerCards ();
									// HandsCheck rescans the cards still in hand. Then
									// canPlayHands is cleared, South is recorded as the seat
									// holding the table, and the turn moves to East.
									HandsCheck (own_Deck_List, currentSelections);
									canPlayHands = false;

									currentUpperHandOrder = HandOrder.South;
									handOrder = HandOrder.East;


									// The played cards are gone, so every card left is set back to
									// white, clearing any grey left over from the selection.
									foreach (Transform temp in own_DeckTransform_List) {

										temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										foreach (Transform temp2 in temp.FindChild ("Card")) {
											temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										}

									}

									// The hint state is reset, as the Pass and Reset buttons also
									// do, so the next hint or Tip press builds its groups again
									// for the smaller hand.
									smart_Counter = "0";
									smart_Index = 0;
									middleButtonsAnim.Play ("Middle_Out");
									ButtonReset (0);
									// The test amounts to Count == 1: LastOneCheck runs for
									// lastOne_Player only when exactly one card remains.
									if (own_Deck_List.Count > 0 && own_Deck_List.Count == 1) {
										LastOneCheck (lastOne_Player);
									}


									// Any card still raised after the play is lowered, and the
									// selection lists are emptied again.
									for (int i = 0; i < own_DeckTransform_List.Count; i++) {
										if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up) {
											own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
											own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");

											currentSelections.Clear ();
											currentTransforms.Clear ();
											HandsCheck (currentSelections, currentSelections);
											if (currentTransforms.Count <= 0) {
												foreach (Transform temp in own_DeckTransform_List) {
													temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp2 in temp.FindChild ("Card")) {
														temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
												}
											}
										}
									}

									// playOrder follows handOrder, which is East at this point.
									playOrder = handOrder;
								}
							}

							break;
						case "btn_Tip":
							// The Tip button always returns to its normal look, before either of
							// its two behaviours below.
							btn_Tip_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
							btn_Tip_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
							btn_Tip_Sprite.GetComponent<Animation> ().Play ("Button_Out");
							// With a hand to play, Tip suggests card groups. In the no-hand state
							// it takes the else-if branch further down and acts as a pass.
							if (!isNoHand) {
								// The default case builds tipTransform_List again from scratch.
								// Only "10", which is set once a build finishes, steps through the
								// list already built. Any hint button press moves smart_Counter
								// away from "10", so the next Tip press builds again.
								switch (smart_Counter) {
								default:
									smartTransform_List.Clear ();
									if (smartTransform_List.Count <= 0) {
										tipTransform_List = new List<List<Transform>> ();
										// The table value chooses which groups are offered. For
										// values 1 to 7 the matching code is asked first, then
										// codes 7 and 6 if their counts allow. For 0 and 100 every
										// type is tried. Any other value adds nothing.
										switch ((int)currentTableHands.x) {
										case 0:
											// smart_Index starts at -1, so the increment after the
											// build selects group 0 on this first press.
											smart_Index = -1;
											smartTransform_List.Clear ();
											// This first HandsCheck over the whole hand runs while
											// smart_Counter still holds its old value. The
											// btn_*Counts totals are read only after this call.
											HandsCheck (own_Deck_List, currentSelections);
											if (btn_straightCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "4";
												HandsCheck (own_Deck_List, currentSelections);
												// AddRange copies the inner list references into
												// tipTransform_List, so the Clear that follows
												// empties only smartTransform_List and leaves the
												// gathered groups in place.
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_fullHouseCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "5";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_toakCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "3";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_pairCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "2";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											// Single-card groups, code "1", are asked for with no
											// count check, unlike every other type in this case.
											smart_Counter = "1";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();
											// For table value 0 the code 6 and code 7 groups come
											// last and are gated by btn_foakCounts and
											// btn_straightflushCounts.
											if (btn_foakCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_straightflushCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}

											break;
										// Table value 1 offers the code 1 groups first, then code
										// 7 and code 6 groups when currentStraightFlushCounts and
										// currentFoAKCounts are above zero.
										case 1:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smartTransform_List.Clear ();
											smart_Counter = "1";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();


											if (currentStraightFlushCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (currentFoAKCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										// Table values 2 and 3 follow the same pattern as 1: their
										// own code first, then 7, then 6, each gated by the
										// current counts.
										case 2:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smart_Counter = "2";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();
											if (currentStraightFlushCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (currentFoAKCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										case 3:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smart_Counter = "3";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();
											if (currentStraightFlushCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (currentFoAKCounts > 0) {
												smartTransform_List.Clear ();
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										// For table values 4 and 5 the code 6 groups are listed
										// before the code 7 groups, the reverse of values 1 to 3.
										// The tip order therefore differs by table type.
										case 4:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smart_Counter = "4";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();

											// No Clear comes before these calls, but
											// smartTransform_List is already empty from the Clear
											// just above.
											if (currentFoAKCounts > 0) {
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (currentStraightFlushCounts > 0) {
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										case 5:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smart_Counter = "5";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();

											if (currentFoAKCounts > 0) {
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (currentStraightFlushCounts > 0) {
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										// Table value 6 adds its own groups and then the code 7
										// groups; table value 7 below adds only its own.
										case 6:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smart_Counter = "6";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();

											if (currentStraightFlushCounts > 0) {
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										case 7:
											smart_Index = -1;
											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											smart_Counter = "7";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();
											break;
										// Table value 100 offers the same types in the same order
										// as value 0. Its code 6 and code 7 groups, however, are
										// gated by currentFoAKCounts and
										// currentStraightFlushCounts instead of the btn_ totals.
										case 100:
											smart_Index = -1;

											smartTransform_List.Clear ();
											HandsCheck (own_Deck_List, currentSelections);
											if (btn_straightCounts > 0) {
												smart_Counter = "4";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_fullHouseCounts > 0) {
												smart_Counter = "5";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_toakCounts > 0) {
												smart_Counter = "3";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (btn_pairCounts > 0) {
												smart_Counter = "2";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											smart_Counter = "1";
											HandsCheck (own_Deck_List, currentSelections);
											if (smartTransform_List.Count > 0) {
												tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
											}
											smartTransform_List.Clear ();
											if (currentFoAKCounts > 0) {
												smart_Counter = "6";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											if (currentStraightFlushCounts > 0) {
												smart_Counter = "7";
												HandsCheck (own_Deck_List, currentSelections);
												if (smartTransform_List.Count > 0) {
													tipTransform_List.AddRange (new List<List<Transform>> (smartTransform_List));
												}
												smartTransform_List.Clear ();
											}
											break;
										// Any other table value leaves tipTransform_List empty and
										// smart_Index unchanged, so the code after the switch
										// finds no groups.
										default:

											break;
										}
										// "10" marks the tip list as built, so the next Tip press
										// goes to the stepping case. HandsCheck runs once more
										// with that code, over the whole hand and an empty
										// smartTransform_List.
										smart_Counter = "10";
										smartTransform_List.Clear ();
										HandsCheck (own_Deck_List, currentSelections);
										currentSelections.Clear ();
										currentTransforms.Clear ();
										// Worked example: with three groups built, smart_Index
										// goes from -1 to 0. Later presses go to 1, then 2, then
										// 3, which is greater than 2 and wraps to 0. With no
										// groups, nothing is raised on this first press.
										if (tipTransform_List.Count > 0) {
											smart_Index++;
											if (smart_Index > tipTransform_List.Count - 1) {
												smart_Index = 0;
											}
											// Cards in the chosen group are raised, or kept up,
											// and added to the selection. Every other card is
											// lowered if it was up and dimmed to 0.5 grey.
											for (int i = 0; i < own_DeckTransform_List.Count; i++) {
												if (tipTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
													switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
													case State.Down:
														own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
														own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
														own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
														foreach (Transform temp in own_DeckTransform_List[i].Find("Card")) {
															temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
														}
														// The selection is built again in hand order, not
														// group order, because both lists were cleared just
														// above.
														currentSelections.Add (own_Deck_List [i]);
														currentTransforms.Add (own_DeckTransform_List [i]);
														HandsCheck (currentSelections, currentSelections);

														break;
													case State.Up:
														currentSelections.Add (own_Deck_List [i]);
														currentTransforms.Add (own_DeckTransform_List [i]);

														HandsCheck (currentSelections, currentSelections);
														break;
													}

												} else {
													switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
													case State.Up:
														if (currentSelections.Contains (own_Deck_List [i])) {
															currentSelections.Remove (own_Deck_List [i]);
														}
														if (currentTransforms.Contains (own_DeckTransform_List [i])) {
															currentTransforms.Remove (own_DeckTransform_List [i]);
														}
														own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
														own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

														break;
													}
													// The dimming is outside the switch, so cards
													// outside the group that were already down are
													// greyed too.
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
													foreach (Transform temp in own_DeckTransform_List[i].Find("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
													}
												}

											}
										}

									}
									break;
								// The stepping case reuses tipTransform_List as it was built. The
								// Play, Pass and Reset paths set smart_Counter to "0", which
								// forces a new build on the next Tip press.
								case "10":
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									// The same wrap as above: after the last group, the next press
									// goes back to group 0.
									if (tipTransform_List.Count > 0) {
										smart_Index++;
										if (smart_Index > tipTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (tipTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].Find("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													if (currentSelections.Contains (own_Deck_List [i])) {
														currentSelections.Remove (own_Deck_List [i]);
													}
													if (currentTransforms.Contains (own_DeckTransform_List [i])) {
														currentTransforms.Remove (own_DeckTransform_List [i]);
													}
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].Find("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// With no groups to show, the voice clips from the Pass
										// button play. Then every card is lowered and set back to
										// white, so nothing stays suggested.
										switch (GameManager.language_Type) {
										case "ZH_TW":
											switch (player_Voice_Index) {
											case 1:
												player_AudioPlayer.PlayOneShot (woman_1 [Random.Range (7, 9)]);
												break;
											case 2:
												player_AudioPlayer.PlayOneShot (woman_2 [Random.Range (7, 9)]);
												break;
											case 3:
												player_AudioPlayer.PlayOneShot (man_1 [Random.Range (9, 11)]);
												break;
											case 4:
												player_AudioPlayer.PlayOneShot (man_2 [7]);
												break;
											}
											break;
										}
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
											foreach (Transform temp2 in temp.FindChild("Card")) {
												temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
											}
										}
									}
									break;
								}
							} else if (handOrder == HandOrder.South && currentTableHands.x != 100 && currentTableHands.x != 0) {
								// Button_Out was started above, and Stop halts it at once, leaving
								// the Tip button still, as the Pass button is left after a pass.
								btn_Tip_Sprite.GetComponent<Animation> ().Stop ();
								Reset (playerTableTransforms);
								switch (GameManager.language_Type) {
								case "ZH_TW":
									switch (player_Voice_Index) {
									case 1:
										player_AudioPlayer.PlayOneShot (woman_1 [Random.Range (7, 9)]);
										break;
									case 2:
										player_AudioPlayer.PlayOneShot (woman_2 [Random.Range (7, 9)]);
										break;
									case 3:
										player_AudioPlayer.PlayOneShot (man_1 [Random.Range (9, 11)]);
										break;
									case 4:
										player_AudioPlayer.PlayOneShot (man_2 [7]);
										break;
									}
									break;
								}
								// The Pass animation plays on South's cleared table area, and the
								// middle button row animates out.
								playerTableTransforms.GetComponent<Animation> ().Play ("Pass");
								middleButtonsAnim.Play ("Middle_Out");
								// When East, the next seat, holds the table, it is reset to 100,
								// the "no hand to beat" marker.
								if (currentUpperHandOrder == HandOrder.East) {
									currentTableHands = new Vector4 (100, 0, 0, 0);
								}

								// The turn moves to East. The lowering loop and the no-hand
								// cleanup below match the Pass button's, so the hand ends white
								// with nothing chosen.
								handOrder = HandOrder.East;
								ButtonReset (0);

								for (int i = 0; i < own_DeckTransform_List.Count; i++) {
									if (own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState == State.Up) {
										own_DeckTransform_List [i].FindChild ("Card").GetComponent<Cards> ().selfState = State.Down;
										own_DeckTransform_List [i].FindChild ("Card").GetComponent<Animation> ().Play ("Card_Down");

										currentSelections.Clear ();
										currentTransforms.Clear ();
										HandsCheck (currentSelections, currentSelections);
										if (currentTransforms.Count <= 0) {
											foreach (Transform temp in own_DeckTransform_List) {
												temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild ("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
								}
								// isNoHand is always true on this path, so the no-hand overlay is
								// dismissed every time Tip passes.
								if (isNoHand) {
									isNoHand = false;
									noHand_Transform.FindChild ("noCards_").GetComponent<Animation> ().Play ("NoHand_Out");
									foreach (Transform temp in own_DeckTransform_List) {
										temp.FindChild ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										foreach (Transform temp2 in temp.FindChild ("Card")) {
											temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
										}
									}
								}
								// playOrder follows handOrder, now East.
								playOrder = handOrder;
							}

							break;
						case "btn_Pair":
							// Hint buttons restore their Frame sprite and queue Button_Idle after
							// Button_Out. Each hint button owns one smart_Counter code, here "2".
							// A repeat press with that code steps to the next group in
							// smartTransform_List, and any other code starts over in the default
							// branch.
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");

							// No groups are suggested until dealing has finished; before that only
							// the button animation runs.
							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "2":
									// smartTransform_List still holds the groups from the first
									// press, because the default branch fills it and does not
									// clear it afterwards.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										// Worked example: with two groups, presses show group 0,
										// then 1, then 0 again, since an index of 2 is greater
										// than Count - 1 and wraps.
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].Find("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												// Cards outside the group are lowered if raised and
												// dimmed. The selection lists were cleared above, so
												// only the group's cards end up chosen.
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// No groups: every raised card comes down, and cards go
										// back to white unless isNoHand is set, in which case
										// their current tint is left as it is.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// First press: smart_Index 0 shows the first group at once,
									// unlike Tip, which starts at -1 and increments. canPlayHands
									// is cleared before any group card is chosen.
									smart_Index = 0;
									smart_Counter = "2";
									smartTransform_List.Clear ();
									// This HandsCheck over the whole hand, made with code "2" and
									// an empty smartTransform_List, comes right before that list
									// is read for groups.
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											// smartTransform_List[0] is read only after the Count
											// test above, so an empty result never indexes into
											// the list.
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}

							break;
						case "btn_Toak":
							// Three of a kind uses the same flow as the Pair button, with the code
							// "3".
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");

							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "3":
									// A repeat press steps through the groups kept from the first
									// "3" press, and the selection lists are cleared first.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										// With three groups and smart_Index at 2, the increment
										// gives 3, which is greater than 2, so the index wraps to
										// 0.
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// No groups stored: the hand is lowered, and it is
										// whitened only when isNoHand is false.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// Switching from another hint button or from Tip lands here,
									// because smart_Counter holds a different code. The search
									// starts over at group 0.
									smart_Index = 0;
									smart_Counter = "3";
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									// Only group 0 is shown on this first press; the next press of
									// this button moves to group 1.
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}

							break;
						case "btn_Straight":
							// Straight uses the code "4". The release look is the same as the
							// other hint buttons.
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");

							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "4":
									// A repeat press on Straight steps forward through the stored
									// groups, and any card raised by hand is replaced by the next
									// group.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// With nothing stored for code "4", the hand is lowered,
										// which also drops any card the player raised by hand.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// Fresh start for code "4": index 0, the lists are emptied,
									// and canPlayHands is cleared before the first group is
									// raised.
									smart_Index = 0;
									smart_Counter = "4";
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									// The group test uses Transform identity through Contains, so
									// a group matches only slots that are still in
									// own_DeckTransform_List.
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}
							break;
						case "btn_Flush":
							// Flush uses the code "8". That code is set only by this button.
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");

							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "8":
									// A repeat press with "8" steps to the next stored flush
									// group, with the same wrap to 0 after the last one.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// No stored groups: raised cards are lowered, and the tint
										// goes back to white unless isNoHand is set.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// First press on Flush: the code "8" is stored, the whole hand
									// is scanned, and group 0 is raised if any group was found.
									smart_Index = 0;
									smart_Counter = "8";
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												// Cards outside group 0 are dimmed to 0.5 grey even
												// if they were already down, so the suggestion
												// stands out.
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}
							break;
						case "btn_FullHouse":
							// Full house uses the code "5", the same code that Tip asks for when
							// the table value is 5 or the table is open.
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");

							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "5":
									// Stepping through the full house groups works like the other
									// hint buttons: the selection is cleared, the index is
									// incremented, and it wraps at Count.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// No stored groups: the hand is lowered and whitened
										// unless isNoHand is set.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// First press on Full house: state is reset to code "5", and
									// group 0 is raised if the scan found any.
									smart_Index = 0;
									smart_Counter = "5";
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									// The selection is built card by card in hand order, with
									// HandsCheck after each addition.
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}
							break;
						case "btn_Foak":
							// Foak uses the code "6". Tip's build also asks for this code, so
							// pressing Foak after Tip changes smart_Counter and starts a fresh
							// search here.
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");


							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "6":
									// A repeat press with "6" steps to the next stored group;
									// after the last group it wraps to group 0.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// No stored groups: raised cards come down, and colours
										// return to white only outside the no-hand state.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// First press on Foak: index 0, code "6", the lists are
									// emptied and canPlayHands is cleared before the scan.
									smart_Index = 0;
									smart_Counter = "6";
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									// The same raise-and-dim pass as the other hint buttons,
									// applied to group 0.
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {
											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}
							break;
						case "btn_StraightFlush":
							// StraightFlush uses the code "7", the last of the hint buttons.
							secondRayInfo.transform.GetComponent<Animation> ().Play ("Button_Out");
							secondRayInfo.transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite (spriteName + "Frame");
							secondRayInfo.transform.GetComponent<Animation> ().PlayQueued ("Button_Idle");

							if (hasFinishedDrawing == true) {
								switch (smart_Counter) {
								case "7":
									// A repeat press with "7" moves to the next stored group,
									// wrapping to 0 after the last.
									if (smartTransform_List.Count > 0) {
										currentSelections.Clear ();
										currentTransforms.Clear ();
										smart_Index++;
										if (smart_Index > smartTransform_List.Count - 1) {
											smart_Index = 0;
										} 
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										// No groups for "7": the hand is lowered, and it is
										// whitened unless isNoHand is set.
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {

											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								default:
									// First press on StraightFlush: state is reset to code "7",
									// the hand is scanned, and group 0 is raised if found.
									smart_Index = 0;
									smart_Counter = "7";
									smartTransform_List.Clear ();
									HandsCheck (own_Deck_List, currentSelections);
									currentSelections.Clear ();
									currentTransforms.Clear ();
									canPlayHands = false;
									// Group 0 cards are raised and chosen, and all other cards are
									// lowered and dimmed, as for every hint button.
									if (smartTransform_List.Count > 0) {
										for (int i = 0; i < own_DeckTransform_List.Count; i++) {
											if (smartTransform_List [smart_Index].Contains (own_DeckTransform_List [i])) {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Down:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Up;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Up");
													own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
														temp.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
													}
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);
													HandsCheck (currentSelections, currentSelections);

													break;
												case State.Up:
													currentSelections.Add (own_Deck_List [i]);
													currentTransforms.Add (own_DeckTransform_List [i]);

													HandsCheck (currentSelections, currentSelections);
													break;
												}

											} else {
												switch (own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState) {
												case State.Up:
													own_DeckTransform_List [i].Find ("Card").GetComponent<Cards> ().selfState = State.Down;
													own_DeckTransform_List [i].Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

													break;
												}
												own_DeckTransform_List [i].Find ("Card").GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												foreach (Transform temp in own_DeckTransform_List[i].FindChild("Card")) {
													temp.GetComponent<tk2dSprite> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
												}
											}

										}
									} else {
										foreach (Transform temp in own_DeckTransform_List) {
											switch (temp.Find ("Card").GetComponent<Cards> ().selfState) {

											case State.Up:
												temp.Find ("Card").GetComponent<Cards> ().selfState = State.Down;
												temp.Find ("Card").GetComponent<Animation> ().Play ("Card_Down");

												break;
											}
											if (isNoHand == false) {
												temp.Find ("Card").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												foreach (Transform temp2 in temp.FindChild("Card")) {
													temp2.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
												}
											}
										}
									}
									break;
								}
							}
							break;
						default:
							break;

						}
					}
				}

				// The card held at release gets canEnter back so the next touch can toggle it.
				// currentTouchSelection is then cleared, whatever the second ray hit.
				if (currentTouchSelection != null && currentTouchSelection.tag == "Card") {
					currentTouchSelection.GetComponent<Cards> ().canEnter = true;
				}
				currentTouchSelection = null;
			}
		} else if (!canPlayHands) {
			// No finger down: the Play button is repainted from canPlayHands on each call. When
			// play is not allowed it is black with the btn_word_card2_ label. The label sprite
			// name ends with GameManager.language_Type, so a sprite must exist for each language
			// value.
			btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
			btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
			btn_Play_Sprite.FindChild ("btn_word_card_").GetComponent<tk2dSprite> ().SetSprite ("btn_word_card2_" + GameManager.language_Type);
		} else {
			// When canPlayHands is set, the Play button is green with the btn_word_card_ label for
			// the current language. This undoes the black look set while a play was not allowed.
			btn_Play_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
			btn_Play_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
			btn_Play_Sprite.FindChild ("btn_word_card_").GetComponent<tk2dSprite> ().SetSprite ("btn_word_card_" + GameManager.language_Type);
		}
	}
}
