/*
 * Every frame, writes alphaValue into the alpha of the frame, ribbon and text sprites while
 * keeping their RGB, so all three fade together.
 */
using UnityEngine;

public class Transparency : MonoBehaviour
{
    public tk2dSprite frameSprite, ribbonSprite, textSprite;

    public float alphaValue;
    // Update is called once per frame
    void Update()
    {
	    frameSprite.color = new Color(frameSprite.color.r, frameSprite.color.g, frameSprite.color.b, alphaValue);
	    ribbonSprite.color = new Color(ribbonSprite.color.r, ribbonSprite.color.g, ribbonSprite.color.b, alphaValue);
	    textSprite.color = new Color(textSprite.color.r, textSprite.color.g, textSprite.color.b, alphaValue);
    }
}
