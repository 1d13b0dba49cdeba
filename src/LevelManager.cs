using UnityEngine;

/// <summary>
/// Keeps the level chosen on the menu (1-based, the same as GameManager.currentLevel).
/// </summary>
public class LevelManager : MonoBehaviour {
	public int currentLevel = 1;
}
