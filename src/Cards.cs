using UnityEngine;

/// <summary>
/// Sits on every card's "Card" child. selfState says whether the card is raised (selected), and
/// canEnter stops a card from flipping again while a drag stays on it.
/// </summary>
public class Cards : MonoBehaviour {
	public State selfState = State.Down;
	public bool canEnter = true;

	/// <summary>
	/// A pooled card is enabled again when spawned for a new hand; it comes back lowered, free to
	/// toggle and at full colour, whatever its last round left on it.
	/// </summary>
	void OnEnable(){
		selfState = State.Down;
		canEnter = true;
		transform.localPosition = Vector3.zero;
		GetComponent<tk2dSprite>().color = Color.white;
		foreach(Transform child in transform){
			child.GetComponent<tk2dSprite>().color = Color.white;
		}
	}
}
