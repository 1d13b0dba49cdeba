// Stand-in for 2D Toolkit (tk2d) sprites: renderer components that hold the sprite name, colour, sorting
// order, clip rect and tiled size the game sets and reads. They draw nothing.
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name = string.Empty;
}

public class tk2dBaseSprite : MonoBehaviour
{
	private tk2dSpriteDefinition current = new tk2dSpriteDefinition();

	public Color color { get; set; } = Color.white;
	public int SortingOrder { get; set; }
	public tk2dSpriteDefinition CurrentSprite { get { return current; } }

	public void SetSprite(string name)
	{
		current = new tk2dSpriteDefinition { name = name };
	}
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dSlicedSprite : tk2dBaseSprite { }

public class tk2dTiledSprite : tk2dBaseSprite
{
	public Vector2 dimensions { get; set; }
}

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect { get; set; }
}
