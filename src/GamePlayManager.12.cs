/*
 * Lays out a set of pooled card objects on one of the table transforms and dresses each one with
 * sprites. CardPlacement first strips the target parent back to its fixed marker children, sending
 * removed cards to the CardSpawner pool. It then reparents the new cards and places them in a
 * centred row chosen by how many there are. Each card is named and tagged by slot, and its number,
 * suit and face sprites come from the matching spriteList entry. It reads the shared fields
 * playerTableTransforms, dragonCards_Transform, spawnerTransform and suitType, and ends by handing
 * the parent to EffectAnimation.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class GamePlayManager : MonoBehaviour
{
	//Arrange cards in play area based on quantity
	void CardPlacement(List<Transform> tempTransform, List<Vector3> spriteList, Transform parent)
	{
		// transformIndex is how many named children the sweep below leaves in place. The player
		// table keeps four (Effects, Pass, YouWin, Clear), the dragon table keeps one (YouWin) and
		// any other parent keeps three (Effects, Pass, Clear).
		int transformIndex = 0;
		if (parent == playerTableTransforms) {
			transformIndex = 4;
		} else if (parent == dragonCards_Transform) {
			transformIndex = 1;
		} else {
			transformIndex = 3;
		}

		//Hide Pass transform when user is entering cards
		if (parent != dragonCards_Transform) {
			// Every parent other than the dragon table is expected to hold a child named Pass;
			// FindChild looks only at direct children.
			parent.FindChild ("Pass").gameObject.SetActive (false);
		}

		// The foreach sweep is repeated while the parent still holds more than transformIndex
		// children, because each pass moves children out of the very collection it is walking.
		while (parent.childCount > transformIndex) {
			foreach (Transform child in parent) {
				// Which names are spared depends on the table, and matches the counts set in
				// transformIndex above. Every other child leaves the table, and the active ones go
				// back to the CardSpawner pool.
				if (parent != playerTableTransforms && parent != dragonCards_Transform) {
					if (child.name != "Effects" && child.name != "Pass" && child.name != "Clear") {
						// A removed child is moved under spawnerTransform first; only active
						// children are despawned, so inactive ones are simply parked there.
						child.parent = spawnerTransform;
						if (child.gameObject.activeSelf) {
							PathologicalGames.PoolManager.Pools ["CardSpawner"].Despawn (child);
						}
					}
				} else if (parent == dragonCards_Transform) {
					// On the dragon table only YouWin is spared, so Effects, Pass or Clear
					// children would be swept away too.
					if (child.name != "YouWin") {
						child.parent = spawnerTransform;
						if (child.gameObject.activeSelf) {
							PathologicalGames.PoolManager.Pools ["CardSpawner"].Despawn (child);
						}
					}
				} else {
					// The player table spares all four marker names, which is why its count is
					// four.
					if (child.name != "Effects" && child.name != "Pass" && child.name != "YouWin" && child.name != "Clear") {
						child.parent = spawnerTransform;
						if (child.gameObject.activeSelf) {
							PathologicalGames.PoolManager.Pools ["CardSpawner"].Despawn (child);
						}
					}
				}
			}
		}

		//Put card under dragon card game object
		foreach (Transform temp in tempTransform) {
			// Every incoming card joins the parent, takes the Card tag and gets unit local scale
			// whatever the count. The switch below places and dresses only counts of 1, 2, 3, 5
			// and 13, so any other count leaves cards at their pooled positions and sprites.
			temp.parent = parent;
			temp.tag = "Card";
			temp.localScale = new Vector3 (1, 1, 1);
		}

		// Cards sit in a row 1.2 units apart centred on x = 0, each one a unit further toward
		// negative z than the one before. For n cards, card i lands at x = (i - (n - 1) / 2) * 1.2
		// and z = -i, so with five cards index 0 is at -2.4 and index 4 at 2.4.
		switch (tempTransform.Count.ToString ()) {
		case "1": 
			// The lone card gets the same values the loops below give index 0: Card tag 1, body
			// order 51, face art 52, number and suit 53.
			tempTransform [0].localPosition = Vector3.zero;
			tempTransform [0].rotation = Quaternion.Euler (Vector3.zero);
			Transform card = tempTransform [0].FindChild ("Card");
			card.localPosition = Vector3.zero;
			card.tag = "1";
			// card.parent is tempTransform[0], because the Card child was found directly under it;
			// with one card that holder is named 3 rather than 1.
			card.parent.name = "3";
			card.GetComponent<tk2dSprite> ().SetSprite ("card");
			card.GetComponent<tk2dSprite> ().SortingOrder = 51;
			foreach (Transform child in card) {
				string temp = "";
				switch (child.name) {
				case "Number":
					// The number sprite name is a colour prefix plus the x value: b_ when y equals
					// suitType or is 4, r_ otherwise. For example, x = 7 and y = 4 give b_7.
					if (spriteList [0].y == suitType || spriteList [0].y == 4) {
						temp = "b_";
					} else {
						temp = "r_";
					}
					child.GetComponent<tk2dSprite> ().SetSprite (temp + spriteList [0].x);
					child.GetComponent<tk2dSprite> ().SortingOrder = 53;
					break;
				case "Suit":
					// x values of 9, 10 and 11 take the suit sprite with an s suffix, so y = 2
					// gives suit_2s there and suit_2 for any other x. Matching on ToString works
					// because a whole-number float prints with no decimal part.
					switch (spriteList [0].x.ToString ()) {
					case "9":
						child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [0].y + "s");
						break;
					case "10":
						child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [0].y + "s");
						break;
					case "11":
						child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [0].y + "s");
						break;
					default:
						child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [0].y);
						break;
					}
					child.GetComponent<tk2dSprite> ().SortingOrder = 53;
					break;
				default:
					// Any child other than Number and Suit is shown only for x of 9, 10 or 11,
					// with sprite j, q or k. For other values it is hidden, but its sorting order
					// is still set.
					switch (spriteList [0].x.ToString ()) {
					case "9":
						child.gameObject.SetActive (true);
						child.GetComponent<tk2dSprite> ().SetSprite ("j");
						break;
					case "10":
						child.gameObject.SetActive (true);
						child.GetComponent<tk2dSprite> ().SetSprite ("q");
						break;
					case "11":
						child.gameObject.SetActive (true);
						child.GetComponent<tk2dSprite> ().SetSprite ("k");
						break;
					default:
						child.gameObject.SetActive (false);
						break;
					}
					child.GetComponent<tk2dSprite> ().SortingOrder = 52;
					break;
				}
			}
			break;
		case "2":
			// Two cards sit at x = -0.6 and 0.6, with the second one unit nearer in z.
			tempTransform [0].localPosition = new Vector3 (-0.6f, 0, 0);
			tempTransform [0].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [1].localPosition = new Vector3 (0.6f, 0, -1);
			tempTransform [1].rotation = Quaternion.Euler (Vector3.zero);
			// spriteList is read in parallel with tempTransform, so it needs at least as many
			// entries, and every holder needs a Card child.
			for (int ii = 0; ii < 2; ii++) {
				Transform _card = tempTransform [ii].FindChild ("Card");
				_card.localPosition = Vector3.zero;
				_card.tag = (ii + 1).ToString ();
				// With two cards the holders are named 1 and 2, matching the Card tags.
				_card.parent.name = (ii + 1).ToString ();
				_card.GetComponent<tk2dSprite> ().SetSprite ("card");
				// Each card claims a band of sorting orders two apart: body at 51 + 2 * ii, face
				// art one above, number and suit two above. Card 1 therefore gets 53, 54 and 55,
				// and its body shares order 53 with card 0's number and suit.
				_card.GetComponent<tk2dSprite> ().SortingOrder = 51 + (ii * 2);
				int orderInLayer = 51 + (ii * 2);
				foreach (Transform child in _card) {
					string temp = "";
					switch (child.name) {
					case "Number":
						if (spriteList [ii].y == suitType || spriteList [ii].y == 4) {
							temp = "b_";
						} else {
							temp = "r_";
						}
						child.GetComponent<tk2dSprite> ().SetSprite (temp + spriteList [ii].x);
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					case "Suit":
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "10":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "11":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						default:
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					default:
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("j");
							break;
						case "10":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("q");
							break;
						case "11":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("k");
							break;
						default:
							child.gameObject.SetActive (false);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 1;
						break;
					}
				}
			}
			break;
		case "3":
			// Three cards sit at -1.2, 0 and 1.2, with z at 0, -1 and -2.
			tempTransform [0].localPosition = new Vector3 (-1.2f, 0, 0);
			tempTransform [0].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [1].localPosition = new Vector3 (0.0f, 0, -1);
			tempTransform [1].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [2].localPosition = new Vector3 (1.2f, 0, -2);
			tempTransform [2].rotation = Quaternion.Euler (Vector3.zero);
			for (int ii = 0; ii < 3; ii++) {
				Transform _card = tempTransform [ii].FindChild ("Card");
				_card.localPosition = Vector3.zero;
				_card.tag = (ii + 1).ToString ();
				// With three cards the holders are named 2, 3 and 4, while the Card tags stay 1, 2
				// and 3.
				_card.parent.name = (ii + 2).ToString ();
				_card.GetComponent<tk2dSprite> ().SetSprite ("card");
				_card.GetComponent<tk2dSprite> ().SortingOrder = 51 + (ii * 2);
				int orderInLayer = 51 + (ii * 2);
				foreach (Transform child in _card) {
					string temp = "";
					switch (child.name) {
					case "Number":
						if (spriteList [ii].y == suitType || spriteList [ii].y == 4) {
							temp = "b_";
						} else {
							temp = "r_";
						}
						child.GetComponent<tk2dSprite> ().SetSprite (temp + spriteList [ii].x);
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					case "Suit":
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "10":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "11":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						default:
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					default:
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("j");
							break;
						case "10":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("q");
							break;
						case "11":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("k");
							break;
						default:
							child.gameObject.SetActive (false);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 1;
						break;
					}
				}
			}
			break;
		case "5": 
			// Five cards run from -2.4 to 2.4 in steps of 1.2, with z from 0 to -4.
			tempTransform [0].localPosition = new Vector3 (-2.4f, 0, 0);
			tempTransform [0].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [1].localPosition = new Vector3 (-1.2f, 0, -1);
			tempTransform [1].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [2].localPosition = new Vector3 (0, 0, -2);
			tempTransform [2].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [3].localPosition = new Vector3 (1.2f, 0, -3);
			tempTransform [3].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [4].localPosition = new Vector3 (2.4f, 0, -4);
			tempTransform [4].rotation = Quaternion.Euler (Vector3.zero);
			for (int ii = 0; ii < 5; ii++) {
				Transform _card = tempTransform [ii].FindChild ("Card");
				_card.localPosition = Vector3.zero;
				_card.tag = (ii + 1).ToString ();
				// From five cards up, the holder is renamed directly with 1 to n, the same value
				// as its Card tag.
				tempTransform [ii].name = (ii + 1).ToString ();
				_card.GetComponent<tk2dSprite> ().SetSprite ("card");
				_card.GetComponent<tk2dSprite> ().SortingOrder = 51 + (ii * 2);
				int orderInLayer = 51 + (ii * 2);
				foreach (Transform child in _card) {
					string temp = "";
					switch (child.name) {
					case "Number":
						if (spriteList [ii].y == suitType || spriteList [ii].y == 4) {
							temp = "b_";
						} else {
							temp = "r_";
						}
						child.GetComponent<tk2dSprite> ().SetSprite (temp + spriteList [ii].x);
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					case "Suit":
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "10":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "11":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						default:
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					default:
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("j");
							break;
						case "10":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("q");
							break;
						case "11":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("k");
							break;
						default:
							child.gameObject.SetActive (false);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 1;
						break;
					}
				}
			}
			break;
		case "13": 
			// Thirteen cards run from -7.2 to 7.2, with z from 0 down to -12, so the middle card,
			// index 6, sits at the origin in x.
			tempTransform [0].localPosition = new Vector3 (-7.2f, 0, 0);
			tempTransform [0].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [1].localPosition = new Vector3 (-6.0f, 0, -1);
			tempTransform [1].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [2].localPosition = new Vector3 (-4.8f, 0, -2);
			tempTransform [2].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [3].localPosition = new Vector3 (-3.6f, 0, -3);
			tempTransform [3].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [4].localPosition = new Vector3 (-2.4f, 0, -4);
			tempTransform [4].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [5].localPosition = new Vector3 (-1.2f, 0, -5);
			tempTransform [5].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [6].localPosition = new Vector3 (0, 0, -6);
			tempTransform [6].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [7].localPosition = new Vector3 (1.2f, 0, -7);
			tempTransform [7].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [8].localPosition = new Vector3 (2.4f, 0, -8);
			tempTransform [8].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [9].localPosition = new Vector3 (3.6f, 0, -9);
			tempTransform [9].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [10].localPosition = new Vector3 (4.8f, 0, -10);
			tempTransform [10].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [11].localPosition = new Vector3 (6.0f, 0, -11);
			tempTransform [11].rotation = Quaternion.Euler (Vector3.zero);
			tempTransform [12].localPosition = new Vector3 (7.2f, 0, -12);
			tempTransform [12].rotation = Quaternion.Euler (Vector3.zero);
			for (int ii = 0; ii < 13; ii++) {
				Transform _card = tempTransform [ii].FindChild ("Card");
				_card.localPosition = Vector3.zero;
				_card.tag = (ii + 1).ToString ();
				tempTransform [ii].name = (ii + 1).ToString ();
				_card.GetComponent<tk2dSprite> ().SetSprite ("card");
				// For the last card, ii = 12, the body order is 75, the face art 76, and the
				// number and suit 77.
				_card.GetComponent<tk2dSprite> ().SortingOrder = 51 + (ii * 2);
				int orderInLayer = 51 + (ii * 2);
				foreach (Transform child in _card) {
					string temp = "";
					switch (child.name) {
					case "Number":
						if (spriteList [ii].y == suitType || spriteList [ii].y == 4) {
							temp = "b_";
						} else {
							temp = "r_";
						}
						child.GetComponent<tk2dSprite> ().SetSprite (temp + spriteList [ii].x);
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					case "Suit":
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "10":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						case "11":
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y + "s");
							break;
						default:
							child.GetComponent<tk2dSprite> ().SetSprite ("suit_" + spriteList [ii].y);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 2;
						break;
					default:
						switch (spriteList [ii].x.ToString ()) {
						case "9":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("j");
							break;
						case "10":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("q");
							break;
						case "11":
							child.gameObject.SetActive (true);
							child.GetComponent<tk2dSprite> ().SetSprite ("k");
							break;
						default:
							child.gameObject.SetActive (false);
							break;
						}
						child.GetComponent<tk2dSprite> ().SortingOrder = orderInLayer + 1;
						break;
					}
				}
			}
			break;
		}

		// The parent is passed to EffectAnimation after layout for every count, including counts
		// the switch leaves unplaced.
		EffectAnimation (parent);
	}
}
