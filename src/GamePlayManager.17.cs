/*
 * Downloads an image in a coroutine and shows it on the given SpriteRenderer, using
 * GameManager.originalTexture instead for one fixed address or for an image with either side equal
 * to 8 pixels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

public partial class GamePlayManager : MonoBehaviour
{
    public IEnumerator LoadProfile(string url, SpriteRenderer sprite)
    {
        WWW www = new WWW(url);
        yield return www;
        // This fixed address always gets the fallback texture, whatever was downloaded.
        if (url == "https://lh3.googleusercontent.com/-XdUIqdMkCWA/AAAAAAAAAAI/AAAAAAAAAAA/4252rscbv5M/photo.jpg")
        {
            Sprite TempSprite = Sprite.Create(GameManager.originalTexture, new Rect(0, 0, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100);
            sprite.sprite = TempSprite;
        } else
        if (www.isDone)
        {
            // www.texture makes a new texture on every read, so it is read once.
            Texture2D selfTexture = www.texture;
            // Both sides must differ from 8 to use the download, so an 8x200 image takes the
            // fallback branch.
            if (selfTexture.width != 8 && selfTexture.height != 8)
            {
                TextureScale.Bilinear(selfTexture, 129, 129);

                if (sprite != null)
                {
                    // The rect reads the texture's size after the Bilinear call, with a centred
                    // pivot and 100 pixels per unit.
                    Sprite TempSprite = Sprite.Create(selfTexture, new Rect(0, 0, selfTexture.width, selfTexture.height), new Vector2(0.5f, 0.5f), 100);
                    sprite.sprite = TempSprite;
                }
            } else
            {
                if (sprite != null)
                {
                    Sprite TempSprite = Sprite.Create(GameManager.originalTexture, new Rect(0, 0, GameManager.originalTexture.width, GameManager.originalTexture.height), new Vector2(0.5f, 0.5f), 100);
                    sprite.sprite = TempSprite;
                }
            }
        }
    }
}
