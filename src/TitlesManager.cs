using UnityEngine;

/// <summary>
/// Keeps the title in view on the titles screen; PopUpMessage reads its Coin and Diamond entries.
/// </summary>
public class TitlesManager : MonoBehaviour {
	public int currentTitle = 1;
}
