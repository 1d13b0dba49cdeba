/*
 * Deals a 52-card deck to four seats and picks a seed, handles a seat passing its turn, tears down
 * the table when a round ends, and returns to the menu. DrawCardsSimulation may bias one seat
 * toward cards of value 8 and up. It then redeals until no computer seat holds one card of every
 * value 1 to 13, giving up after 50 tries. PassCheck advances the turn West→South→East→North→West
 * and resets the table hand once play comes back to the seat that played last. ClosingGame and
 * Deactivate share the same child-clearing loops, which send card objects back to the
 * "CardSpawner" pool while keeping each table's fixed children.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;


public partial class GamePlayManager : MonoBehaviour {

	/// <summary>
	/// Builds trial hands only in local lists, so the lasting results are drawSeed and the reseeded
	/// global Random state that later Range calls draw from.
	/// </summary>
	void DrawCardsSimulation () {

		// Counts attempts; it also offsets the seed so each retry differs even when the clock tick
		// has not moved.
		int tryTime = 0;
		bool displayMethodSucceeded = false;

		//if we cannot find satisfying outcome within, say, 50 turns, we abort this deal and take the last one instead
		while (displayMethodSucceeded == false) {

			List<Vector3> own_tempDeckCards = new List<Vector3> ();
			List<Vector3> topDeckCards = new List<Vector3> ();
			List<Vector3> rightDeckCards = new List<Vector3> ();
			List<Vector3> leftDeckCards = new List<Vector3> ();
			// Cycles 1→2→3→4→1, so 52 cards give each seat exactly 13. Case 1 is the player, 2 the
			// left seat, 3 the top, 4 the right.
			int nextCardOwner = 1;
			int topCardsDrawCount = 0;
			int rightCardsDrawCount = 0;
			int leftCardsDrawCount = 0;
			int ownCardsDrawCount = 0;

			//increase randomization here
			drawSeed = (int)System.DateTime.Now.Ticks + tryTime;
			// Setting Random.seed makes every Range call that follows depend only on drawSeed;
			// casting Ticks to int keeps just its low 32 bits.
			Random.seed = drawSeed;

			//deal again, reinitialize monitored deal
			List<Vector2> deckCards = new List<Vector2>();
			
			// Makes 52 distinct cards: x runs 1 to 13 and y runs 1 to 4.
			for (int i = 1; i < 14; i++) {
				for (int j = 1; j < 5; j++) {
					deckCards.Add(new Vector2(i, j));
				}
			}

			// Copies every card with x of 8 or more, which is 6 values × 4 = 24 cards. A card
			// dealt from either list must be removed from both, or it could be dealt twice.
			List<Vector2> biggerThanNineCards = new List<Vector2>();
			for (int k = 0; k < deckCards.Count; k++) {
				if(deckCards[k].x >= 8){
					biggerThanNineCards.Add(deckCards[k]);
				}
			}
			
			// Cards go out one at a time in seat rotation rather than as 13-card blocks, so a
			// biased seat's draws are spread through the deck.
			for (int p = 0; p < 52; p++) { //distribute 52 cards one by one
				switch (nextCardOwner.ToString()) {
				case "1":

					int a = 0;
					// n is 0 to 99, so n < luckStarModePercentage holds for that many of the 100
					// values; for example, 30 gives a 30% chance of drawing from the high pool.
					int n = UnityEngine.Random.Range(0, 100);

					if (isPlayerLuckyStar == true && n < luckStarModePercentage) {

						// Once the high pool is empty, the seat falls back to the whole deck;
						// there is then nothing to remove from the empty pool.
						if (biggerThanNineCards.Count > 0) {

							a = UnityEngine.Random.Range (0, biggerThanNineCards.Count);
							own_tempDeckCards.Add (biggerThanNineCards [a]); //deal one card
							// Removes by value, so the same card leaves deckCards even though its
							// index there differs from its index in the pool.
							if(deckCards.Contains(biggerThanNineCards [a])){
								deckCards.Remove (biggerThanNineCards [a]); //take out this card
							}
							if(biggerThanNineCards.Contains(biggerThanNineCards [a])){
								biggerThanNineCards.Remove (biggerThanNineCards [a]);
							}
						} else {

							a = UnityEngine.Random.Range (0, deckCards.Count);
							own_tempDeckCards.Add (deckCards [a]); //deal one card

							deckCards.Remove (deckCards [a]); //take out this card
						}


					} else {

						a = UnityEngine.Random.Range (0, deckCards.Count);
						own_tempDeckCards.Add (deckCards [a]); //deal one card
						// An ordinary draw may still be a high card, so it is taken out of the
						// pool too, keeping both lists consistent.
						if(biggerThanNineCards.Contains(deckCards [a])){
							biggerThanNineCards.Remove (deckCards [a]);
						}
						deckCards.Remove (deckCards [a]); //take out this card
					}


					// Rewrites the stored entry with z fixed at 0 and advances this seat's draw
					// count, which indexes the card just added.
					Vector3 own_TempCards = new Vector3(own_tempDeckCards[ownCardsDrawCount].x, own_tempDeckCards[ownCardsDrawCount].y, 0);
					own_tempDeckCards[ownCardsDrawCount] = own_TempCards;
					ownCardsDrawCount = ownCardsDrawCount + 1;
					nextCardOwner = 2;
					break;
				case "2":

					int d = 0;
					int l = UnityEngine.Random.Range(0, 100);

					// The left seat gets the bias only when whichCPULuckyStar is 3.
					if (whichCPULuckyStar == 3 && l < luckStarModePercentage) {
						
						if (biggerThanNineCards.Count > 0) {
							
							d = UnityEngine.Random.Range (0, biggerThanNineCards.Count);
							leftDeckCards.Add (biggerThanNineCards [d]); //deal one card
							if(deckCards.Contains(biggerThanNineCards [d])){
								deckCards.Remove (biggerThanNineCards [d]); //take out this card
							}
							if(biggerThanNineCards.Contains(biggerThanNineCards [d])){
								biggerThanNineCards.Remove (biggerThanNineCards [d]);
							}
						} else {
							
							d = UnityEngine.Random.Range (0, deckCards.Count);
							leftDeckCards.Add (deckCards [d]); //deal one card
							
							deckCards.Remove (deckCards [d]); //take out this card
						}
						
						
					} else {
						
							d = UnityEngine.Random.Range (0, deckCards.Count);
							leftDeckCards.Add (deckCards [d]); //deal one card
							if(biggerThanNineCards.Contains(deckCards [d])){
								biggerThanNineCards.Remove (deckCards [d]);
							}
							deckCards.Remove (deckCards [d]); //take out this card
					}
					Vector3 left_TempCards = new Vector3(leftDeckCards[leftCardsDrawCount].x, leftDeckCards[leftCardsDrawCount].y, 0);
					leftDeckCards[leftCardsDrawCount] = left_TempCards;
					leftCardsDrawCount = leftCardsDrawCount + 1;
					
					nextCardOwner = 3;
					break;
				case "3":

					int b = 0;
					int m = UnityEngine.Random.Range(0, 100);
					
					// The top seat gets the bias only when whichCPULuckyStar is 2.
					if (whichCPULuckyStar == 2 && m < luckStarModePercentage) {
						
						if (biggerThanNineCards.Count > 0) {
							
							b = UnityEngine.Random.Range (0, biggerThanNineCards.Count);
							topDeckCards.Add (biggerThanNineCards [b]); //deal one card
							if(deckCards.Contains(biggerThanNineCards [b])){
								deckCards.Remove (biggerThanNineCards [b]); //take out this card
							}
							if(biggerThanNineCards.Contains(biggerThanNineCards [b])){
								biggerThanNineCards.Remove (biggerThanNineCards [b]);
							}
						} else {
							
							b = UnityEngine.Random.Range (0, deckCards.Count);
							topDeckCards.Add (deckCards [b]); //deal one card

							deckCards.Remove (deckCards [b]); //take out this card
						}
						
						
					} else {
						
						b = UnityEngine.Random.Range (0, deckCards.Count);
						topDeckCards.Add (deckCards [b]); //deal one card
						if(biggerThanNineCards.Contains(deckCards [b])){
							biggerThanNineCards.Remove (deckCards [b]);
						}
						deckCards.Remove (deckCards [b]); //take out this card
					}
					Vector3 top_TempCards = new Vector3(topDeckCards[topCardsDrawCount].x, topDeckCards[topCardsDrawCount].y, 0);
					topDeckCards[topCardsDrawCount] = top_TempCards;
					topCardsDrawCount = topCardsDrawCount + 1;
					
					nextCardOwner = 4;
					break;
				case "4":

					int c = 0;
					int o = UnityEngine.Random.Range(0, 100);
					// The right seat gets the bias only when whichCPULuckyStar is 1.
					if (whichCPULuckyStar == 1 && o < luckStarModePercentage) {
						
						if (biggerThanNineCards.Count > 0) {
							
							c = UnityEngine.Random.Range (0, biggerThanNineCards.Count);
							rightDeckCards.Add (biggerThanNineCards [c]); //deal one card
							if(deckCards.Contains(biggerThanNineCards [c])){
								deckCards.Remove (biggerThanNineCards [c]); //take out this card
							}
							if(biggerThanNineCards.Contains(biggerThanNineCards [c])){
								biggerThanNineCards.Remove (biggerThanNineCards [c]);
							}
						} else {
							
							c = UnityEngine.Random.Range (0, deckCards.Count);
							rightDeckCards.Add (deckCards [c]); //deal one card
							
							deckCards.Remove (deckCards [c]); //take out this card
						}
						
						
					} else {
						
						c = UnityEngine.Random.Range (0, deckCards.Count);
						rightDeckCards.Add (deckCards [c]); //deal one card
						if(biggerThanNineCards.Contains(deckCards [c])){
							biggerThanNineCards.Remove (deckCards [c]);
						}
						deckCards.Remove (deckCards [c]); //take out this card
					}
					Vector3 right_TempCards = new Vector3(rightDeckCards[rightCardsDrawCount].x, rightDeckCards[rightCardsDrawCount].y, 0);
					rightDeckCards[rightCardsDrawCount] = right_TempCards;
					rightCardsDrawCount = rightCardsDrawCount + 1;
					
					nextCardOwner = 1;
					break;
				}
			}

			// Sorts each hand by x ascending. List.Sort is not stable, so the order of cards with
			// equal x is not fixed.
			own_tempDeckCards.Sort (delegate(Vector3 a, Vector3 b) {
				return a.x.CompareTo (b.x);
			});
			rightDeckCards.Sort (delegate(Vector3 a, Vector3 b) {
				return a.x.CompareTo (b.x);
			});
			topDeckCards.Sort (delegate(Vector3 a, Vector3 b) {
				return a.x.CompareTo (b.x);
			});
			leftDeckCards.Sort (delegate(Vector3 a, Vector3 b) {
				return a.x.CompareTo (b.x);
			});

			// The attempt is counted before the check, so the 50th failed deal is the one that
			// ends the loop.
			tryTime = tryTime + 1;
			int right_Full = 0;
			int top_Full = 0;
			int left_Full = 0;
			// Counts sorted positions whose x equals position+1. A 13-card hand scores 13 only if
			// it holds each value 1 to 13 once; a hand with two 5s shifts every later position and
			// scores less.
			for (int f = 0; f < rightDeckCards.Count; f++) {
				if (rightDeckCards [f].x == (f + 1)) {
					right_Full = right_Full + 1;
				}
			}
			for (int f = 0; f < topDeckCards.Count; f++) {
				if (topDeckCards [f].x == (f + 1)) {
					top_Full = top_Full + 1;
				}
			}
			for (int f = 0; f < leftDeckCards.Count; f++) {
				if (leftDeckCards [f].x == (f + 1)) {
					left_Full = left_Full + 1;
				}
			}
			// A deal is accepted only when no computer hand scores 13. The player's hand is never
			// checked.
			if(right_Full < 13 && top_Full < 13 && left_Full < 13){
				displayMethodSucceeded = true;
				break;
			}else{
				// After 50 rejected deals the loop exits with drawSeed set to 0 instead of the
				// last seed tried.
				if(tryTime >= 50){
					displayMethodSucceeded = true;
					drawSeed = 0;
					break;
				}
			}
		}
	}
	
	void ChangeLayer(Transform root, int layer){ 
	}
	
	/// <summary>
	/// Runs when the seat in handOrder passes. It plays that seat's voice and "Pass" animation,
	/// clears the table hand if the turn is returning to the seat that played last, and moves the
	/// turn on.
	/// </summary>
	void PassCheck () {
		
		switch (handOrder) {
		case HandOrder.West:

			// A voice plays only when the language is "ZH_TW". Integer Random.Range excludes its
			// maximum, so (7, 9) picks clip 7 or 8 and (9, 11) picks 9 or 10.
			switch(GameManager.language_Type){
			case "ZH_TW":

				switch(cpu_1_Voice_Index){
				case 1:
					cpu_1_AudioPlayer.PlayOneShot(woman_1[Random.Range(7, 9)]);
					break;
				case 2:
					cpu_1_AudioPlayer.PlayOneShot(woman_2[Random.Range(7, 9)]);
					break;
				case 3:
					cpu_1_AudioPlayer.PlayOneShot(man_1[Random.Range(9, 11)]);
					break;
				case 4:
					cpu_1_AudioPlayer.PlayOneShot(man_2[7]);
					break;
				}
				break;
			}


			Reset (cpu_1_TableTransform);
			cpu_1_TableTransform.GetComponent<Animation> ().Play ("Pass");
			// After West comes South. If South made the last play, everyone else has passed, so
			// currentTableHands is overwritten, the player's table is reset and the pass button
			// turns black; otherwise the button shows green.
			switch (currentUpperHandOrder) {
			case HandOrder.South:
				
				btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
				btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_black");
				btn_Pass_Sprite.FindChild ("btn_word_pass").GetComponent<tk2dSprite>().SetSprite ("btn_word_pass2");
				currentTableHands = new Vector4 (100, 0, 0, 0);
				
				Reset (playerTableTransforms);
				break;
			default:
				
				btn_Pass_Sprite.FindChild ("Left").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
				btn_Pass_Sprite.FindChild ("Right").GetComponent<tk2dSprite> ().SetSprite ("btn_bg_green");
				btn_Pass_Sprite.FindChild ("btn_word_pass").GetComponent<tk2dSprite>().SetSprite ("btn_word_pass");
				
				break;
			}
			// The turn passes to the seat following West in the cycle.
			handOrder = HandOrder.South;
			break;
		case HandOrder.North:

			switch(GameManager.language_Type){
			case "ZH_TW":
				
				switch(cpu_2_Voice_Index){
				case 1:
					cpu_2_AudioPlayer.PlayOneShot(woman_1[Random.Range(7, 9)]);
					break;
				case 2:
					cpu_2_AudioPlayer.PlayOneShot(woman_2[Random.Range(7, 9)]);
					break;
				case 3:
					cpu_2_AudioPlayer.PlayOneShot(man_1[Random.Range(9, 11)]);
					break;
				case 4:
					cpu_2_AudioPlayer.PlayOneShot(man_2[7]);
					break;
				}
				break;
			}

			Reset (cpu_2_TableTransform);
			cpu_2_TableTransform.GetComponent<Animation> ().Play ("Pass");
			// North is followed by West, so the table hand resets when West made the last play.
			switch (currentUpperHandOrder) {
			case HandOrder.West:
				currentTableHands = new Vector4 (100, 0, 0, 0);
				break;
			default:
				break;
			}
			handOrder = HandOrder.West;
			break;
		case HandOrder.East:

			switch(GameManager.language_Type){
			case "ZH_TW":
				
				switch(cpu_3_Voice_Index){
				case 1:
					cpu_3_AudioPlayer.PlayOneShot(woman_1[Random.Range(7, 9)]);
					break;
				case 2:
					cpu_3_AudioPlayer.PlayOneShot(woman_2[Random.Range(7, 9)]);
					break;
				case 3:
					cpu_3_AudioPlayer.PlayOneShot(man_1[Random.Range(9, 11)]);
					break;
				case 4:
					cpu_3_AudioPlayer.PlayOneShot(man_2[7]);
					break;
				}
				break;
			}

			Reset (cpu_3_TableTransform);
			cpu_3_TableTransform.GetComponent<Animation> ().Play ("Pass");
			// East is followed by North, so the table hand resets when North made the last play.
			switch (currentUpperHandOrder) {
			case HandOrder.North:
				currentTableHands = new Vector4 (100, 0, 0, 0);
				break;
			default:
				break;
			}
			handOrder = HandOrder.North;
			break;
		case HandOrder.South:
			
			// The player's seat plays no voice on passing; its turn passes to East.
			Reset (playerTableTransforms);
			playerTableTransforms.GetComponent<Animation> ().Play ("Pass");
			switch (currentUpperHandOrder) {
			case HandOrder.East:
				currentTableHands = new Vector4 (100, 0, 0, 0);
				break;
			default:
				break;
			}
			handOrder = HandOrder.East;
			
			break;
		}
	}
	
	/// <summary>
	/// Does nothing unless isFinished is set. It hides the turn arrows and the "last one" markers,
	/// plays the win effect if the player has no cards left, and starts the game-over step. Once
	/// drawing has finished, it also clears every table.
	/// </summary>
	private void ClosingGame () {

		if (isFinished == true) {

			cpu_1_Transform.FindChild("Arrow").gameObject.SetActive(false);
			cpu_2_Transform.FindChild("Arrow").gameObject.SetActive(false);
			cpu_3_Transform.FindChild("Arrow").gameObject.SetActive(false);
			playerCurrency_Transform.FindChild("Arrow").gameObject.SetActive(false);

			noHand_Transform.FindChild ("noCards_").localScale = new Vector3 (0, 0, 1);

			lastOne_Cpu_1.SetActive (false);
			lastOne_Cpu_2.SetActive (false);
			lastOne_Cpu_3.SetActive (false);
			lastOne_Player.SetActive (false);



			// An empty own_Deck_List means the player ran out of cards first.
			if (own_Deck_List.Count <= 0) {
				currentWinner = "Player";
				playerTableTransforms.GetComponent<Animation> ().Play ("Effect_YouWin");
				switch(player_Voice_Index){
				case 1:
					player_AudioPlayer.PlayOneShot(woman_1[11]);
					break;
				case 2:
					player_AudioPlayer.PlayOneShot(woman_2[9]);
					break;
				case 3:
					player_AudioPlayer.PlayOneShot(man_1[13]);
					break;
				case 4:
					player_AudioPlayer.PlayOneShot(man_2[8]);
					break;
				}
			}
			// isFinished is cleared only inside the hasFinishedDrawing branch. Until that flag is
			// set, every call repeats the win check and PreGameOver.
			GameManager.gameOver_Manager.PreGameOver();
			if (hasFinishedDrawing == true) {

				cpu_1_TableTransform.FindChild("Pass").gameObject.SetActive(false);
				// Re-parenting a child while iterating the Transform changes its child list, so
				// the while loop repeats passes until only the three kept children remain.
				while(cpu_1_TableTransform.childCount > 3){
					foreach(Transform child in cpu_1_TableTransform){
						// Effects, Pass and Clear stay under the table but are hidden. Every other
						// child moves under spawnerTransform, and only active ones are despawned
						// back into the pool.
						if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear"){
							child.parent = spawnerTransform;
							if(child.gameObject.activeSelf == true){
								PoolManager.Pools["CardSpawner"].Despawn(child);
							}
						}else{
							child.gameObject.SetActive(false);
						}
					}
				}

				cpu_2_TableTransform.FindChild("Pass").gameObject.SetActive(false);
				while(cpu_2_TableTransform.childCount > 3){
					ChangeLayer(cpu_2_TableTransform, 0);
					foreach(Transform child in cpu_2_TableTransform){
						if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear"){
							child.parent = spawnerTransform;
							if(child.gameObject.activeSelf == true){
								PoolManager.Pools["CardSpawner"].Despawn(child);
							}
						}else{
							child.gameObject.SetActive(false);
						}
					}
				}

				cpu_3_TableTransform.FindChild("Pass").gameObject.SetActive(false);
				while(cpu_3_TableTransform.childCount > 3){
					foreach(Transform child in cpu_3_TableTransform){
						if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear"){
							child.parent = spawnerTransform;
							if(child.gameObject.activeSelf == true){
								PoolManager.Pools["CardSpawner"].Despawn(child);
							}
						}else{
							child.gameObject.SetActive(false);
						}
					}
				}
				
				playerTableTransforms.FindChild("Pass").gameObject.SetActive(false);
				// The player's table keeps four fixed children because it also holds YouWin.
				while (playerTableTransforms.childCount > 4) {
					ChangeLayer(playerTableTransforms, 0);
					foreach (Transform child in playerTableTransforms) {
						if (child.name != "Effects" && child.name != "Pass" && child.name != "YouWin" && child.name != "Clear") {
							child.parent = spawnerTransform;
							if(child.gameObject.activeSelf == true){
								PoolManager.Pools["CardSpawner"].Despawn(child);
							}
						}else{
							child.gameObject.SetActive(false);
						}
					}
				}

				// Only YouWin stays under the dragon card holder; every other child leaves.
				while (dragonCards_Transform.childCount > 1) {

					foreach(Transform child in dragonCards_Transform){
						if(child.name != "YouWin"){
							child.parent = spawnerTransform;
							if(child.gameObject.activeSelf == true){
								PoolManager.Pools["CardSpawner"].Despawn(child);
							}
						}else{
							child.gameObject.SetActive(false);
						}
					}
				}

				// Turning off the card colliders stops the player's remaining cards from taking
				// clicks during game over.
				for (int i = 0; i < own_DeckTransform_List.Count; i++) {
					own_DeckTransform_List [i].FindChild ("Card").GetComponent<BoxCollider> ().enabled = false;
				}
				noHand_Transform.FindChild ("noCards_").localScale = new Vector3 (0, 0, 1);
				
				// Clearing isFinished here keeps this teardown from running again on later calls.
				GameManager.sceneState = State.EnteringGameOver;
				isFinished = false;
			}
		}
	}

	/// <summary>
	/// Leaves gameplay for the menu. It runs the same table clearing as ClosingGame, except for the
	/// dragon holder, then empties the pool, hides the hand-type buttons and swaps the menu object
	/// in for the gameplay object.
	/// </summary>
	public void Deactivate () {
		
		cpu_1_TableTransform.FindChild("Pass").gameObject.SetActive(false);
		while(cpu_1_TableTransform.childCount > 3){
			foreach(Transform child in cpu_1_TableTransform){
				if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear"){
					child.parent = spawnerTransform;
					if(child.gameObject.activeSelf == true){
						PoolManager.Pools["CardSpawner"].Despawn(child);
					}
				}else{
					child.gameObject.SetActive(false);
				}
			}
		}
		
		cpu_2_TableTransform.FindChild("Pass").gameObject.SetActive(false);
		while(cpu_2_TableTransform.childCount > 3){
			ChangeLayer(cpu_2_TableTransform, 0);
			foreach(Transform child in cpu_2_TableTransform){
				if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear"){
					child.parent = spawnerTransform;
					if(child.gameObject.activeSelf == true){
						PoolManager.Pools["CardSpawner"].Despawn(child);
					}
				}else{
					child.gameObject.SetActive(false);
				}
			}
		}
		
		cpu_3_TableTransform.FindChild("Pass").gameObject.SetActive(false);
		while(cpu_3_TableTransform.childCount > 3){
			foreach(Transform child in cpu_3_TableTransform){
				if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear"){
					child.parent = spawnerTransform;
					if(child.gameObject.activeSelf == true){
						PoolManager.Pools["CardSpawner"].Despawn(child);
					}
				}else{
					child.gameObject.SetActive(false);
				}
			}
		}
		
		playerTableTransforms.FindChild("Pass").gameObject.SetActive(false);
		while(playerTableTransforms.childCount > 4){
			ChangeLayer(playerTableTransforms, 0);
			foreach(Transform child in playerTableTransforms){
				if(child.name != "Effects" && child.name != "Pass" && child.name != "YouWin" && child.name != "Clear"){
					child.parent = spawnerTransform;
					if(child.gameObject.activeSelf == true){
						PoolManager.Pools["CardSpawner"].Despawn(child);
					}
				}else{
					child.gameObject.SetActive(false);
				}
			}
		}
		
		// DespawnAll also returns pool instances that are not parented under any of the four
		// tables.
		if (PoolManager.Pools ["CardSpawner"].Count > 0) {
			PoolManager.Pools ["CardSpawner"].DespawnAll ();
		}

			// Each hand-type button is made fully transparent before being deactivated, so it
			// starts at alpha 0 when it is next shown.
			Color newColor = new Color(1, 1, 1, 0);
			btn_Pair_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_Toak_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_Straight_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_Flush_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_FullHouse_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_Foak_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_SF_Transform.GetComponent<tk2dSprite>().color = newColor;
			btn_Dragon_Transform.GetComponent<tk2dSprite>().color = newColor;

			btn_Pair_Transform.gameObject.SetActive(false);
			btn_Toak_Transform.gameObject.SetActive(false);
			btn_Straight_Transform.gameObject.SetActive(false);
			btn_Flush_Transform.gameObject.SetActive(false);
			btn_FullHouse_Transform.gameObject.SetActive(false);
			btn_Foak_Transform.gameObject.SetActive(false);
			btn_SF_Transform.gameObject.SetActive(false);
			btn_Dragon_Transform.gameObject.SetActive(false);
		
		noHand_Transform.FindChild ("noCards_").localScale = new Vector3 (0, 0, 1);

		// The menu is enabled before the gameplay object is disabled; the gameplay object may hold
		// this component.
		GameManager.menu_Manager.menu_Obj.SetActive (true);
		GameManager.game_Manager.gamePlay_Obj.SetActive (false);
	}
}
