using UnityEngine;

/// <summary>
/// Shop side of the game: avatar frames.
/// </summary>
public class PurchaseManager : MonoBehaviour {

	/// <summary>
	/// Puts the named frame around an avatar. The frame is the avatar's "Frame" child, a
	/// tk2dSprite whose sprite takes the frame's name: "S1" to "S10", or band_style such as
	/// "3_2" (band 1 to 11, style 1 to 5). An empty name hides the frame.
	/// </summary>
	public void ChangeAvatarFrame(SpriteRenderer sprite, string frameName){
		Transform frame_Transform = sprite.transform.FindChild("Frame");
		if(string.IsNullOrEmpty(frameName)){
			frame_Transform.gameObject.SetActive(false);
		} else {
			frame_Transform.gameObject.SetActive(true);
			frame_Transform.GetComponent<tk2dSprite>().SetSprite(frameName);
		}
	}
}
