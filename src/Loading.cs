/*
 * On Awake, places and scales the parent transform to fit the screen. Then, every frame, it copies
 * the four suit colour fields onto their sprites, so a change to a field shows on the next frame.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    public tk2dSprite spade_Sprite, heart_Sprite, club_Sprite, diamond_Sprite;
    public Color spade_Color, heart_Color, club_Color, diamond_Color;

    private Transform resolution_Transform;

	private void Awake ()
    {
        resolution_Transform = transform.parent;
        SceneResolution (resolution_Transform);
	}
	
	private void Update ()
    {
        spade_Sprite.color = spade_Color;
        heart_Sprite.color = heart_Color;
        club_Sprite.color = club_Color;
        diamond_Sprite.color = diamond_Color;
    }

    private void SceneResolution(Transform tempTransform)
    {
        float screenScaledFactor;
        Vector3 mainCameraChangeSize;

		// Aspect ratio relative to 16:9: a 4:3 screen gives 1.333 / 1.778 = 0.75, and a 16:9
		// screen gives 1.
		screenScaledFactor = ((float)Screen.width / Screen.height) / (16f/9f);
        mainCameraChangeSize = Camera.main.WorldToScreenPoint(tempTransform.position);

        // A world coordinate of exactly 0 on an axis is pinned to the viewport centre, 0.5, on
        // that axis; a nonzero axis keeps its current screen fraction.
        if (tempTransform.position.x == 0 && tempTransform.position.y == 0)
        {
            mainCameraChangeSize = new Vector3(0.5f, 0.5f, 0f);
        }
        else
        if (tempTransform.position.x != 0 && tempTransform.position.y != 0)
		{
            // Screen position is divided by the screen size to get a viewport fraction, so the
            // same fraction applies on any resolution.
            mainCameraChangeSize = new Vector3((float)mainCameraChangeSize.x / Screen.width, (float)mainCameraChangeSize.y / Screen.height, 0);
        }
        else
        if (tempTransform.position.x == 0 && tempTransform.position.y != 0)
        {
            mainCameraChangeSize = new Vector3(0.5f, (float)mainCameraChangeSize.y / Screen.height, 0);
        }
        else
        if (tempTransform.position.x != 0 && tempTransform.position.y == 0)
        {
			mainCameraChangeSize = new Vector3((float)mainCameraChangeSize.x / Screen.width, 0.5f, 0);
        }

        // Viewport z is 0 here, but only x and y of the result are used; the parent keeps its own
        // z.
        mainCameraChangeSize = Camera.main.ViewportToWorldPoint(mainCameraChangeSize);

        tempTransform.position = new Vector3(mainCameraChangeSize.x, mainCameraChangeSize.y, tempTransform.position.z);
        tempTransform.localScale = new Vector3(screenScaledFactor, screenScaledFactor, 1);
    }
}
