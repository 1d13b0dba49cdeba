/*
 * Sets up a round's table before play: it hides the top seat markers, places the bottom bar from a
 * saved preference, and fills the three computer seats with a name, avatar, level, avatar frame
 * and voice index. Each seat draws its name from one of five pools built at the start: a list of
 * profile names from cpu_Infos when at least ten profiles exist, or else four localized name
 * lists. Names are removed from their pool once used, so the seat order matters for which names
 * remain. Seat balances are then rolled from the level's goal value, and the scene is recoloured
 * and shown or hidden according to GameManager.currentLevel, with SetSpeed called last.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;
using System;

public partial class GamePlayManager : MonoBehaviour
{
	/// <summary>
	/// Runs top to bottom with no early return. It reads GameManager.gameSave,
	/// GameManager.currentLevel, GameManager.levelInfo and cpu_Infos, and writes the seat name,
	/// currency and voice fields that other parts of the class use during the round.
	/// </summary>
	public void ColorCheck()
	{
		// Marks that a game has been played, before any of the table is set up.
		GameManager.hasPlayed = true;
		
		// All four top markers start hidden for the new round, the player's included.
		upper_CPU_1.gameObject.SetActive (false);
		upper_CPU_2.gameObject.SetActive (false);
		upper_CPU_3.gameObject.SetActive (false);
		upper_Player.gameObject.SetActive (false);
        
        // The saved HideBar flag moves the Bottom child down one unit when true and keeps it at
        // the origin otherwise, so the bar's position follows the preference each time this runs.
        if (ObscuredPrefs.GetBool("HideBar", false))
        {
            bottom_Transform.FindChild("Bottom").localPosition = new Vector3(0f, -1f, 0f);
        }
        else
        {
            bottom_Transform.FindChild("Bottom").localPosition = new Vector3(0f, 0f, 0f);
        }

        // Clears the previous round's winner so nothing from the last round carries over.
        lastWinner = "None";

		// randomNPC picks which name pool a seat draws from: 1 to 4 are the localized lists and 5
		// is the profile list. textRandom is reused as the index into whichever pool was picked.
		int randomNPC = 0;
		int textRandom = 0;
		// CPU_1_Texts to CPU_4_Texts are filled only on the localized path and CPU_Texts only on
		// the profile path, so on any one call either the first four or the last one stay empty.
		List<string> CPU_1_Texts = new List<string> ();
		List<string> CPU_2_Texts = new List<string> ();
		List<string> CPU_3_Texts = new List<string> ();
		List<string> CPU_4_Texts = new List<string> ();
		List<string> CPU_Texts = new List<string> ();

		// The profile path needs at least ten entries in cpu_Infos; with fewer, or with no array
		// at all, the localized lists are used instead.
		if (cpu_Infos != null && cpu_Infos.Length >= 10) {
			for (int i = 0; i < cpu_Infos.Length; i++) {
				// Any profile whose name equals the player's saved name is left out, so a seat
				// cannot show the player's own name. If more than one entry matches, all of them
				// are skipped.
				if (cpu_Infos [i].name != GameManager.gameSave.PlayerName)
				{
					CPU_Texts.Add(cpu_Infos[i].name);
				}
			}
		} else {
			// Each localized list holds one name per entry under the CPU parent, read as Name_1,
			// Name_2 and so on, from the column for list n and the current language. With three
			// entries, for example, each list gets Name_1 to Name_3.
			for (int i = 0; i < GameManager.TextStringParentCount ("CPU"); i++) {
				CPU_1_Texts.Add (GameManager.TextString ("CPU", "Name_" + (i + 1).ToString (), "CPU_1_" + GameManager.language_Type));
			}

			for (int i = 0; i < GameManager.TextStringParentCount ("CPU"); i++) {
				CPU_2_Texts.Add (GameManager.TextString ("CPU", "Name_" + (i + 1).ToString (), "CPU_2_" + GameManager.language_Type));
			}

			for (int i = 0; i < GameManager.TextStringParentCount ("CPU"); i++) {
				CPU_3_Texts.Add (GameManager.TextString ("CPU", "Name_" + (i + 1).ToString (), "CPU_3_" + GameManager.language_Type));
			}

			for (int i = 0; i < GameManager.TextStringParentCount ("CPU"); i++) {
				CPU_4_Texts.Add (GameManager.TextString ("CPU", "Name_" + (i + 1).ToString (), "CPU_4_" + GameManager.language_Type));
			}
		}
		

				// The profile pool is used only while it holds more than three names; the count is
				// checked again before each seat, after earlier seats have removed their names.
				if (CPU_Texts != null && CPU_Texts.Count > 3)
				{
					randomNPC = 5;
				}
				else {
					// Unity's integer Random.Range leaves out its upper bound, so this gives 1, 2,
					// 3 or 4 and never 5. The profile pool is reached only through the branch
					// above.
					randomNPC = UnityEngine.Random.Range (1, 5);
				}

				switch (randomNPC) {
				case 1:
					// The index is drawn from 0 up to, but not including, the list's count, so it
					// always lands on an existing entry of a list that is not empty.
					textRandom = UnityEngine.Random.Range (0, CPU_1_Texts.Count);
					cpu_1_Name_Text.text = CPU_1_Texts [textRandom];
					// Removing the chosen name stops a later seat that draws from this same list
					// from getting it again. Remove takes out the first entry equal to the text.
					CPU_1_Texts.Remove (cpu_1_Name_Text.text);
					// Builds a new sprite covering all of GameManager.originalTexture, with its
					// pivot at the centre and 100 pixels per world unit, and keeps it in
					// mainTexture for this seat.
					mainTexture = Sprite.Create (GameManager.originalTexture, new Rect( 0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
					cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ().sprite = mainTexture;
					int startLevel1 = 0;
					int endLevel1 = 0;
					// The shown level is rolled from a window around the player's title level.
					// Above 5 the window is title minus 5 up to title plus 5; at 5 or below it
					// starts at 0 so it never goes negative. Title 12 gives 7 to 17, title 3 gives
					// 0 to 8.
					if ((int)GameManager.gameSave.CurrentTitleLevel > 5) {

						startLevel1 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
						endLevel1 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					} else {
						startLevel1 = 0;
						endLevel1 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					}
					// Each localized list always gives the same voice index: list 1 gives 3, list
					// 2 gives 4, list 3 gives 1 and list 4 gives 2. Only the profile pool rolls
					// the voice.
					cpu_1_Voice_Index = 3;

					// The upper bound is left out, so title 12 rolls 7 to 16 and title 3 rolls 0
					// to 7.
					int levelRandom1 = UnityEngine.Random.Range (startLevel1, endLevel1);
					cpu_1_Transform.FindChild ("Level").GetComponent<TextMesh> ().text = levelRandom1.ToString ();
					// A roll of 0 out of 0, 1 and 2 gives a one-in-three chance of an S frame;
					// otherwise the frame follows the level band.
					int randomFrame = UnityEngine.Random.Range (0, 3);
					string frameName = string.Empty;

					if (randomFrame == 0) {
						// S frames are numbered 1 to 10, since the upper bound 11 is left out.
						frameName = "S" + UnityEngine.Random.Range (1, 11).ToString ();
					} else {
						// Integer division splits levels into bands of ten counted from 1: level
						// 16 gives band 2, so the frame name is 2_ followed by 1 to 5, and level 7
						// gives band 1.
						string levelCircle = ((int)(levelRandom1 / 10) + 1).ToString ();

						frameName = levelCircle + "_" + UnityEngine.Random.Range (1, 6).ToString ();
					}

					// The frame name built above goes to the purchase manager, which applies it to
					// this seat's avatar renderer.
					GameManager.purchase_Manager.ChangeAvatarFrame (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> (), frameName);

					break;
				
				case 2:
					// Same steps as list 1, drawing from the second localized list and storing the
					// sprite in mainTexture2.
					textRandom = UnityEngine.Random.Range (0, CPU_2_Texts.Count);
					cpu_1_Name_Text.text = CPU_2_Texts [textRandom];
					CPU_2_Texts.Remove (cpu_1_Name_Text.text);
					mainTexture2 = Sprite.Create (GameManager.originalTexture, new Rect( 0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
					cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ().sprite = mainTexture2;
					int startLevel2 = 0;
					int endLevel2 = 0;
					if ((int)GameManager.gameSave.CurrentTitleLevel > 5) {

						startLevel2 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
						endLevel2 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					} else {
						startLevel2 = 0;
						endLevel2 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					}
					// List 2 always sets voice index 4 for this seat.
					cpu_1_Voice_Index = 4;
					int levelRandom2 = UnityEngine.Random.Range (startLevel2, endLevel2);
					cpu_1_Transform.FindChild ("Level").GetComponent<TextMesh> ().text = levelRandom2.ToString ();
					int randomFrame2 = UnityEngine.Random.Range (0, 3);
					string frameName2 = string.Empty;

					if (randomFrame2 == 0) {
						frameName2 = "S" + UnityEngine.Random.Range (1, 11).ToString ();
					} else {
						string levelCircle = ((int)(levelRandom2 / 10) + 1).ToString ();

						frameName2 = levelCircle + "_" + UnityEngine.Random.Range (1, 6).ToString ();
					}
					GameManager.purchase_Manager.ChangeAvatarFrame (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> (), frameName2);
					break;
				
				case 3:
					// Same steps again for the third localized list, with the sprite kept in
					// mainTexture3.
					textRandom = UnityEngine.Random.Range (0, CPU_3_Texts.Count);
					cpu_1_Name_Text.text = CPU_3_Texts [textRandom];
					CPU_3_Texts.Remove (cpu_1_Name_Text.text);
					mainTexture3 = Sprite.Create (GameManager.originalTexture, new Rect( 0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
					cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ().sprite = mainTexture3;
					int startLevel3 = 0;
					int endLevel3 = 0;
					if ((int)GameManager.gameSave.CurrentTitleLevel > 5) {

						startLevel3 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
						endLevel3 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					} else {
						startLevel3 = 0;
						endLevel3 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					}
					// List 3 always sets voice index 1.
					cpu_1_Voice_Index = 1;
					int levelRandom3 = UnityEngine.Random.Range (startLevel3, endLevel3);
					cpu_1_Transform.FindChild ("Level").GetComponent<TextMesh> ().text = levelRandom3.ToString ();
					int randomFrame3 = UnityEngine.Random.Range (0, 3);
					string frameName3 = string.Empty;

					if (randomFrame3 == 0) {
						frameName3 = "S" + UnityEngine.Random.Range (1, 11).ToString ();
					} else {
						string levelCircle = ((int)(levelRandom3 / 10) + 1).ToString ();

						frameName3 = levelCircle + "_" + UnityEngine.Random.Range (1, 6).ToString ();
					}
					GameManager.purchase_Manager.ChangeAvatarFrame (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> (), frameName3);
					break;
				
				case 4:
					// Fourth localized list for the first seat, with the sprite kept in
					// mainTexture4.
					textRandom = UnityEngine.Random.Range (0, CPU_4_Texts.Count);
					cpu_1_Name_Text.text = CPU_4_Texts [textRandom];
					CPU_4_Texts.Remove (cpu_1_Name_Text.text);
					mainTexture4 = Sprite.Create (GameManager.originalTexture, new Rect( 0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
					cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ().sprite = mainTexture4;
					int startLevel4 = 0;
					int endLevel4 = 0;
					if ((int)GameManager.gameSave.CurrentTitleLevel > 5) {

						startLevel4 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
						endLevel4 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					} else {
						startLevel4 = 0;
						endLevel4 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
					}
					// List 4 always sets voice index 2.
					cpu_1_Voice_Index = 2;
					int levelRandom4 = UnityEngine.Random.Range (startLevel4, endLevel4);
					cpu_1_Transform.FindChild ("Level").GetComponent<TextMesh> ().text = levelRandom4.ToString ();
					int randomFrame4 = UnityEngine.Random.Range (0, 3);
					string frameName4 = string.Empty;

					if (randomFrame4 == 0) {
						frameName4 = "S" + UnityEngine.Random.Range (1, 11).ToString ();
					} else {
						string levelCircle = ((int)(levelRandom4 / 10) + 1).ToString ();

						frameName4 = levelCircle + "_" + UnityEngine.Random.Range (1, 6).ToString ();
					}
					GameManager.purchase_Manager.ChangeAvatarFrame (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> (), frameName4);
					break;
				
				case 5:
					// Profile pool: the name alone is drawn here, and the avatar, frame and level
					// come from the matching cpu_Infos entry below instead of from a random roll.
					textRandom = UnityEngine.Random.Range (0, CPU_Texts.Count);
					cpu_1_Name_Text.text = CPU_Texts [textRandom];
					
				    // Any texture already on the avatar's material is destroyed before a new
				    // profile image is requested, so it does not stay loaded after the seat
				    // changes.
				    if (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ().material.mainTexture != null)
					{
						Destroy (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ().material.mainTexture);
					}
					
				    // Every entry whose name matches the drawn name starts its own image load and
				    // sets the frame and level, so with duplicate names the last match sets the
				    // level text.
				    for (int i = 0; i < cpu_Infos.Length; i++) {
						
					    if (cpu_1_Name_Text.text == cpu_Infos [i].name) {
						    
					        // LoadProfile runs as a coroutine, so the image arrives after this
					        // method has returned, while the frame and level below are set at
					        // once.
					        StartCoroutine (LoadProfile (cpu_Infos [i].imageURL, cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> ()));
					        GameManager.purchase_Manager.ChangeAvatarFrame (cpu_1_Transform.FindChild ("CPU_1_Avatar").GetComponent<SpriteRenderer> (), cpu_Infos [i].headFrame);
						    // The level shown is the profile's own title level, not a roll around
						    // the player's.
						    cpu_1_Transform.FindChild ("Level").GetComponent<TextMesh> ().text = cpu_Infos [i].titleLevel.ToString();
					    }
					}

					// Voice index is rolled from 1 to 4, as the upper bound is left out.
					cpu_1_Voice_Index = UnityEngine.Random.Range (1, 5);

					// Taking the used name out lowers the profile pool's count, and that count
					// decides which pool the next seat uses. With five names, the first two seats
					// use this pool and the count then falls to three.
					CPU_Texts.Remove (cpu_1_Name_Text.text);
					break;
				}
        
        // Second seat: the pool is chosen again from the counts left after the first seat, so the
        // same pool may come up again without repeating a removed name.
        if (CPU_Texts != null && CPU_Texts.Count > 3)
        {
            randomNPC = 5;
        }
        else
        {
            randomNPC = UnityEngine.Random.Range(1, 5);
        }

        switch (randomNPC)
        {
            case 1:
                // Draws the second seat's name from list 1 after the first seat's removal, and
                // keeps the sprite in mainTexture2_1.
                textRandom = UnityEngine.Random.Range(0, CPU_1_Texts.Count);
                cpu_2_Name_Text.text = CPU_1_Texts[textRandom];
                CPU_1_Texts.Remove(cpu_2_Name_Text.text);
                mainTexture2_1 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture2_1;
                int startLevel2_1 = 0;
                int endLevel2_1 = 0;
                // Same level window as the first seat: title level 4 gives 0 up to 9, title level
                // 20 gives 15 up to 25.
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel2_1 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel2_1 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel2_1 = 0;
                    endLevel2_1 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                // Voice indexes per list match the first seat: 3, 4, 1 and 2 for lists 1 to 4.
                cpu_2_Voice_Index = 3;

                int levelRandom2_1 = UnityEngine.Random.Range(startLevel2_1, endLevel2_1);
                cpu_2_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom2_1.ToString();
                // One in three frames are S frames; the rest use the band of the rolled level, so
                // level 25 gives band 3.
                int randomFrame2_1 = UnityEngine.Random.Range(0, 3);
                string frameName2_1 = string.Empty;

                if (randomFrame2_1 == 0)
                {
                    frameName2_1 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom2_1 / 10) + 1).ToString();

                    frameName2_1 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }

                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>(), frameName2_1);

                break;

            case 2:
                // List 2 for the second seat, sprite kept in mainTexture2_2.
                textRandom = UnityEngine.Random.Range(0, CPU_2_Texts.Count);
                cpu_2_Name_Text.text = CPU_2_Texts[textRandom];
                CPU_2_Texts.Remove(cpu_2_Name_Text.text);
                mainTexture2_2 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture2_2;
                int startLevel2_2 = 0;
                int endLevel2_2 = 0;
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel2_2 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel2_2 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel2_2 = 0;
                    endLevel2_2 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                // List 2 again gives voice index 4.
                cpu_2_Voice_Index = 4;
                int levelRandom2_2 = UnityEngine.Random.Range(startLevel2_2, endLevel2_2);
                cpu_2_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom2_2.ToString();
                int randomFrame2_2 = UnityEngine.Random.Range(0, 3);
                string frameName2_2 = string.Empty;

                if (randomFrame2_2 == 0)
                {
                    frameName2_2 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom2_2 / 10) + 1).ToString();

                    frameName2_2 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>(), frameName2_2);
                break;

            case 3:
                // List 3 for the second seat, sprite kept in mainTexture2_3.
                textRandom = UnityEngine.Random.Range(0, CPU_3_Texts.Count);
                cpu_2_Name_Text.text = CPU_3_Texts[textRandom];
                CPU_3_Texts.Remove(cpu_2_Name_Text.text);
                mainTexture2_3 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture2_3;
                int startLevel2_3 = 0;
                int endLevel2_3 = 0;
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel2_3 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel2_3 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel2_3 = 0;
                    endLevel2_3 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                // List 3 gives voice index 1.
                cpu_2_Voice_Index = 1;
                int levelRandom2_3 = UnityEngine.Random.Range(startLevel2_3, endLevel2_3);
                cpu_2_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom2_3.ToString();
                int randomFrame2_3 = UnityEngine.Random.Range(0, 3);
                string frameName2_3 = string.Empty;

                if (randomFrame2_3 == 0)
                {
                    frameName2_3 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom2_3 / 10) + 1).ToString();

                    frameName2_3 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>(), frameName2_3);
                break;

            case 4:
                // List 4 for the second seat, sprite kept in mainTexture2_4.
                textRandom = UnityEngine.Random.Range(0, CPU_4_Texts.Count);
                cpu_2_Name_Text.text = CPU_4_Texts[textRandom];
                CPU_4_Texts.Remove(cpu_2_Name_Text.text);
                mainTexture2_4 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture2_4;
                int startLevel2_4 = 0;
                int endLevel2_4 = 0;
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel2_4 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel2_4 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel2_4 = 0;
                    endLevel2_4 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                // List 4 gives voice index 2.
                cpu_2_Voice_Index = 2;
                int levelRandom2_4 = UnityEngine.Random.Range(startLevel2_4, endLevel2_4);
                cpu_2_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom2_4.ToString();
                int randomFrame2_4 = UnityEngine.Random.Range(0, 3);
                string frameName2_4 = string.Empty;

                if (randomFrame2_4 == 0)
                {
                    frameName2_4 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom2_4 / 10) + 1).ToString();

                    frameName2_4 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>(), frameName2_4);
                break;

            case 5:
                // Profile pool for the second seat; the name removed by the first seat is no
                // longer in CPU_Texts, so the two seats show different names.
                textRandom = UnityEngine.Random.Range(0, CPU_Texts.Count);
                cpu_2_Name_Text.text = CPU_Texts[textRandom];

                // Releases the second avatar's previous texture before the new load starts.
                if (cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>().material.mainTexture != null)
                {
                    Destroy (cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>().material.mainTexture);
                }
                
                for (int i = 0; i < cpu_Infos.Length; i++)
                {

                    if (cpu_2_Name_Text.text == cpu_Infos[i].name)
                    {
                        // Loads this profile's image into the second avatar in the background,
                        // while the frame and level are set straight away.
                        StartCoroutine(LoadProfile(cpu_Infos[i].imageURL, cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>()));
                        GameManager.purchase_Manager.ChangeAvatarFrame(cpu_2_Transform.FindChild("CPU_2_Avatar").GetComponent<SpriteRenderer>(), cpu_Infos[i].headFrame);
                        cpu_2_Transform.FindChild("Level").GetComponent<TextMesh>().text = cpu_Infos[i].titleLevel.ToString();
                    }
                }

                // Voice index for a profile seat is rolled from 1 to 4.
                cpu_2_Voice_Index = UnityEngine.Random.Range(1, 5);

                // Removing the name keeps it from the third seat and lowers the count used in the
                // next pool check.
                CPU_Texts.Remove(cpu_2_Name_Text.text);
                break;
        }

        // Third seat: the pool check runs once more on what the first two seats left.
        if (CPU_Texts != null && CPU_Texts.Count > 3)
        {
            randomNPC = 5;
        }
        else
        {
            randomNPC = UnityEngine.Random.Range(1, 5);
        }
        
        switch (randomNPC)
        {
            case 1:
                // List 1 for the third seat, with the sprite kept in mainTexture3_1.
                textRandom = UnityEngine.Random.Range(0, CPU_1_Texts.Count);
                cpu_3_Name_Text.text = CPU_1_Texts[textRandom];
                CPU_1_Texts.Remove(cpu_3_Name_Text.text);
                mainTexture3_1 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture3_1;
                int startLevel3_1 = 0;
                int endLevel3_1 = 0;
                // Title level 6 is the first value that uses the upper window, giving 1 up to 11.
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {
                    startLevel3_1 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel3_1 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel3_1 = 0;
                    endLevel3_1 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                // Voice indexes keep the same pattern as the first two seats.
                cpu_3_Voice_Index = 3;
                int levelRandom3_1 = UnityEngine.Random.Range(startLevel3_1, endLevel3_1);
                cpu_3_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom3_1.ToString();
                int randomFrame3_1 = UnityEngine.Random.Range(0, 3);
                string frameName3_1 = string.Empty;

                if (randomFrame3_1 == 0)
                {
                    frameName3_1 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom3_1 / 10) + 1).ToString();

                    frameName3_1 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>(), frameName3_1);
                break;

            case 2:
                // List 2 for the third seat, sprite kept in mainTexture3_2.
                textRandom = UnityEngine.Random.Range(0, CPU_2_Texts.Count);
                cpu_3_Name_Text.text = CPU_2_Texts[textRandom];
                CPU_2_Texts.Remove(cpu_3_Name_Text.text);
                mainTexture3_2 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture3_2;
                int startLevel3_2 = 0;
                int endLevel3_2 = 0;
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel3_2 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel3_2 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel3_2 = 0;
                    endLevel3_2 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                cpu_3_Voice_Index = 4;
                int levelRandom3_2 = UnityEngine.Random.Range(startLevel3_2, endLevel3_2);
                cpu_3_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom3_2.ToString();
                int randomFrame3_2 = UnityEngine.Random.Range(0, 3);
                string frameName3_2 = string.Empty;

                if (randomFrame3_2 == 0)
                {
                    frameName3_2 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom3_2 / 10) + 1).ToString();

                    frameName3_2 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>(), frameName3_2);
                break;

            case 3:
                // List 3 for the third seat, sprite kept in mainTexture3_3.
                textRandom = UnityEngine.Random.Range(0, CPU_3_Texts.Count);
                cpu_3_Name_Text.text = CPU_3_Texts[textRandom];
                CPU_3_Texts.Remove(cpu_3_Name_Text.text);
                mainTexture3_3 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture3_3;
                int startLevel3_3 = 0;
                int endLevel3_3 = 0;
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel3_3 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel3_3 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel3_3 = 0;
                    endLevel3_3 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                cpu_3_Voice_Index = 1;
                int levelRandom3_3 = UnityEngine.Random.Range(startLevel3_3, endLevel3_3);
                cpu_3_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom3_3.ToString();
                int randomFrame3_3 = UnityEngine.Random.Range(0, 3);
                string frameName3_3 = string.Empty;

                if (randomFrame3_3 == 0)
                {
                    frameName3_3 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    string levelCircle = ((int)(levelRandom3_3 / 10) + 1).ToString();

                    frameName3_3 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>(), frameName3_3);
                break;

            case 4:
                // List 4 for the third seat, sprite kept in mainTexture3_4.
                textRandom = UnityEngine.Random.Range(0, CPU_4_Texts.Count);
                cpu_3_Name_Text.text = CPU_4_Texts[textRandom];
                CPU_4_Texts.Remove(cpu_3_Name_Text.text);
                mainTexture3_4 = Sprite.Create(GameManager.originalTexture, new Rect(0f, 0f, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100f);
                cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>().sprite = mainTexture3_4;
                int startLevel3_4 = 0;
                int endLevel3_4 = 0;
                if ((int)GameManager.gameSave.CurrentTitleLevel > 5)
                {

                    startLevel3_4 = (int)GameManager.gameSave.CurrentTitleLevel - 5;
                    endLevel3_4 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                else
                {
                    startLevel3_4 = 0;
                    endLevel3_4 = (int)GameManager.gameSave.CurrentTitleLevel + 5;
                }
                cpu_3_Voice_Index = 2;
                int levelRandom3_4 = UnityEngine.Random.Range(startLevel3_4, endLevel3_4);
                cpu_3_Transform.FindChild("Level").GetComponent<TextMesh>().text = levelRandom3_4.ToString();
                int randomFrame3_4 = UnityEngine.Random.Range(0, 3);
                string frameName3_4 = string.Empty;

                if (randomFrame3_4 == 0)
                {
                    frameName3_4 = "S" + UnityEngine.Random.Range(1, 11).ToString();
                }
                else
                {
                    // The frame band comes from the rolled level, as for the other seats.
                    string levelCircle = ((int)(levelRandom3_4 / 10) + 1).ToString();

                    frameName3_4 = levelCircle + "_" + UnityEngine.Random.Range(1, 6).ToString();
                }
                GameManager.purchase_Manager.ChangeAvatarFrame(cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>(), frameName3_4);
                break;

            case 5:
                // Profile pool for the third seat, after both earlier seats' removals.
                textRandom = UnityEngine.Random.Range(0, CPU_Texts.Count);
                cpu_3_Name_Text.text = CPU_Texts[textRandom];

                // Releases the third avatar's previous texture before loading.
                if (cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>().material.mainTexture != null)
                {
                    Destroy(cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>().material.mainTexture);
                }
                
                for (int i = 0; i < cpu_Infos.Length; i++)
                {

                    if (cpu_3_Name_Text.text == cpu_Infos[i].name)
                    {

                        // Background image load for the third avatar, with frame and level from
                        // the same profile entry.
                        StartCoroutine(LoadProfile(cpu_Infos[i].imageURL, cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>()));
                        GameManager.purchase_Manager.ChangeAvatarFrame(cpu_3_Transform.FindChild("CPU_3_Avatar").GetComponent<SpriteRenderer>(), cpu_Infos[i].headFrame);
                        cpu_3_Transform.FindChild("Level").GetComponent<TextMesh>().text = cpu_Infos[i].titleLevel.ToString();
                    }
                }

                cpu_3_Voice_Index = UnityEngine.Random.Range(1, 5);

                // Removing the last seat's name has no later reader in this method.
                CPU_Texts.Remove(cpu_3_Name_Text.text);
                break;
        }

        // Names of 13 characters or more get the smaller size, 30, and shorter ones 35, so a
        // 12-character name still shows at 35.
        if (cpu_1_Name_Text.text.Length >= 13)
		{
			cpu_1_Name_Text.fontSize = 30;
		}
		else {
			cpu_1_Name_Text.fontSize = 35;
		}

		if (cpu_2_Name_Text.text.Length >= 13)
		{
			cpu_2_Name_Text.fontSize = 30;
		}
		else {
			cpu_2_Name_Text.fontSize = 35;
		}

		if (cpu_3_Name_Text.text.Length >= 13)
		{
			cpu_3_Name_Text.fontSize = 30;
		}
		else {
			cpu_3_Name_Text.fontSize = 35;
		}

		// The seat balances are rolled around a midpoint taken from the level goal.
		double midNumberDouble = 0;

		// While currentLevel is inside levelInfo, the midpoint is half the condition stored at
		// that index; a condition of 1000 gives 500.
		if (GameManager.currentLevel < GameManager.levelInfo.Length) {
			midNumberDouble = (double)GameManager.levelInfo [GameManager.currentLevel].condition / 2;
		} else {
			// Past the end of levelInfo, the last entry's condition is doubled instead, so a final
			// condition of 1000 gives 2000.
			midNumberDouble = (double)GameManager.levelInfo [GameManager.currentLevel - 1].condition * 2;
		}

		// The range runs from 10 percent below the midpoint to 30 percent above it: a midpoint of
		// 500 gives 450 up to 650.
		double startValue = midNumberDouble - (midNumberDouble * 0.1);
		double endValue = midNumberDouble + (midNumberDouble * 0.3);

		// One generator is shared by the three rolls; NextDouble returns a value from 0 up to but
		// not including 1, which is scaled into the range.
		System.Random cpu_RandomGenerator = new System.Random();
		cpu_1_Currency = (cpu_RandomGenerator.NextDouble () * (endValue - startValue) + startValue);
		// Each roll goes through the menu manager's NumberLimit before it is stored and shown.
		cpu_1_Currency = GameManager.menu_Manager.NumberLimit (cpu_1_Currency);

		cpu_2_Currency = (cpu_RandomGenerator.NextDouble () * (endValue - startValue) + startValue);
		cpu_2_Currency = GameManager.menu_Manager.NumberLimit (cpu_2_Currency);

		cpu_3_Currency = (cpu_RandomGenerator.NextDouble () * (endValue - startValue) + startValue);
		cpu_3_Currency = GameManager.menu_Manager.NumberLimit (cpu_3_Currency);

		
		// Shows the three seat balances and the player's saved balance, all formatted by
		// GameManager.CurrencyType.
		cpu_1_Currency_Text.text = GameManager.CurrencyType (cpu_1_Currency);
		cpu_2_Currency_Text.text =  GameManager.CurrencyType (cpu_2_Currency);
		cpu_3_Currency_Text.text =  GameManager.CurrencyType (cpu_3_Currency);
		playerCurrency.text =  GameManager.CurrencyType (GameManager.gameSave.Currency);

		// Hides the arrow under each balance, the player's included, at the start of the round.
		cpu_1_Transform.FindChild ("Arrow").gameObject.SetActive (false);
		cpu_2_Transform.FindChild ("Arrow").gameObject.SetActive (false);
		cpu_3_Transform.FindChild ("Arrow").gameObject.SetActive (false);
		playerCurrency_Transform.FindChild ("Arrow").gameObject.SetActive (false);

		// Sets every child of the middle button group to zero scale, so none of those buttons is
		// visible at this point.
		foreach (Transform button in middleButtonsAnim.transform) {
			button.localScale = Vector3.zero;
		}

		Color backgroundColor = Color.white;
		Color lightColor = Color.white;
		Color cornerColor = Color.white;
		Color curtainColor = Color.white;

		// The curtain colour is fixed and does not depend on the level; the other three colours
		// are set from the level table below.
		curtainColor = new Color (225f / 255f, 38f / 255f, 38f / 255f, 1f);

		// The three level markers follow these ranges: levels 1 to 3 show none, 4 to 6 show the
		// first, 7 and 8 show the first and second, and 9 or more show only the third.
		if (GameManager.currentLevel <= 3) {
			first_Transform.gameObject.SetActive(false);
			second_Transform.gameObject.SetActive(false);
			third_Transform.gameObject.SetActive(false);
		}
		
		// Levels 4 to 6 turn on the first marker only.
		if (GameManager.currentLevel >= 4 && GameManager.currentLevel <= 6) {
			first_Transform.gameObject.SetActive(true);
			second_Transform.gameObject.SetActive(false);
			third_Transform.gameObject.SetActive(false);
		}

		// Levels 7 and 8 show the first two markers together.
		if (GameManager.currentLevel >= 7 && GameManager.currentLevel <= 8 ) {
			first_Transform.gameObject.SetActive(true);
			second_Transform.gameObject.SetActive (true);
			third_Transform.gameObject.SetActive (false);
		}

		// From level 9 on, the third marker replaces the first two rather than being added to
		// them.
		if (GameManager.currentLevel >= 9 ) {
			first_Transform.gameObject.SetActive(false);
			second_Transform.gameObject.SetActive(false);
			third_Transform.gameObject.SetActive (true);
		}

		// Both curtain edges use Curtains_gold up to level 6 and Curtains_goldwool from level 7.
		if (GameManager.currentLevel <= 6) {
			curtain_Transform.FindChild ("Left").FindChild ("Edge").GetComponent<tk2dSprite> ().SetSprite ("Curtains_gold");
			curtain_Transform.FindChild ("Right").FindChild ("Edge").GetComponent<tk2dSprite> ().SetSprite ("Curtains_gold");
		} else {
			curtain_Transform.FindChild ("Left").FindChild ("Edge").GetComponent<tk2dSprite> ().SetSprite ("Curtains_goldwool");
			curtain_Transform.FindChild ("Right").FindChild ("Edge").GetComponent<tk2dSprite> ().SetSprite ("Curtains_goldwool");
		}
			
			// The level is 1-based here, so level 1 reads row 0 of ColorSample; each channel is
			// divided by 255 to give the 0 to 1 range Color expects. Background, light and corners
			// all get the same colour.
			backgroundColor = new Color(ColorArray.ColorSample[GameManager.currentLevel-1, 0]/255f, ColorArray.ColorSample[GameManager.currentLevel-1, 1]/255f, ColorArray.ColorSample[GameManager.currentLevel-1, 2]/255f, 1f);
			lightColor = new Color(ColorArray.ColorSample[GameManager.currentLevel-1, 0]/255f, ColorArray.ColorSample[GameManager.currentLevel-1, 1]/255f, ColorArray.ColorSample[GameManager.currentLevel-1, 2]/255f, 1f);
			cornerColor = new Color(ColorArray.ColorSample[GameManager.currentLevel-1, 0]/255f, ColorArray.ColorSample[GameManager.currentLevel-1, 1]/255f, ColorArray.ColorSample[GameManager.currentLevel-1, 2]/255f, 1f);
		
		// Applies the level colour to the main background.
		mainBackgroundSprite.color = backgroundColor;

		light_Transform.GetComponent<tk2dSprite> ().color = lightColor;

		// Every child of corner_Transform is expected to carry a tk2dSprite and gets the same
		// colour.
		foreach (Transform corner in corner_Transform) {
			corner.GetComponent<tk2dSprite> ().color = cornerColor; 
		}

		// Both curtain halves get the fixed curtain colour, while their edges use the sprites
		// chosen above.
		curtain_Transform.FindChild ("Left").GetComponent<tk2dSprite> ().color = curtainColor;
		curtain_Transform.FindChild ("Right").GetComponent<tk2dSprite> ().color = curtainColor;

		// SetSpeed runs last, once the seats, balances and colours are all in place.
		SetSpeed ();
	}
}
