/// <summary>
/// The table colour of each level, one row per level of GameManager.levelInfo (row 0 is level 1):
/// red, green and blue from 0 to 255.
/// </summary>
public static class ColorArray {
	public static int[,] ColorSample = new int[,] {
		{ 34, 139, 34 },	// 1 green
		{ 0, 128, 96 },		// 2 teal
		{ 0, 105, 148 },	// 3 sea blue
		{ 30, 80, 160 },	// 4 royal blue
		{ 72, 61, 139 },	// 5 slate blue
		{ 110, 40, 140 },	// 6 purple
		{ 140, 30, 80 },	// 7 wine
		{ 160, 40, 40 },	// 8 red
		{ 120, 80, 30 },	// 9 bronze
		{ 40, 40, 40 }		// 10 black
	};
}
