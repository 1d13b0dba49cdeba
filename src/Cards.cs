using UnityEngine;

/// <summary>
/// Sits on every card's "Card" child. selfState says whether the card is raised (selected), and
/// canEnter stops a card from flipping again while a drag stays on it.
/// </summary>
public class Cards : MonoBehaviour {
	public State selfState = State.Down;
	public bool canEnter = true;
}
