/*
 * Shows a lives count as a sprite: Start caches the object's SpriteRenderer, and Lives then swaps
 * in the matching image from the sprites array. AppStores names the same seven stores that
 * ratingsScene compares against.
 */
using UnityEngine;

[System.Serializable]
public enum AppStores
{
	google,
	amazon,
	ios,
	slideme,
	opera,
	samsung,
	mobango
}

[System.Serializable]
public class LivesScript : MonoBehaviour
{
    /// <summary>
    /// Needs at least six entries, because a count of 6 reads index 5.
    /// </summary>
    public Sprite[] sprites;
    public SpriteRenderer spriteRenderer;
    
    public void Start()
    {
        // Overwrites any renderer assigned in the Inspector.
        spriteRenderer = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
    }
    
    /// <summary>
    /// Counts 1 to 6 show sprites[count - 1], so 3 shows sprites[2]. Any other non-zero value, such
    /// as 7 or -1, leaves the current sprite unchanged.
    /// </summary>
    public void Lives(int numOfLives)
    {
        if (numOfLives == 0)
        {
            // A null sprite hides the icon for zero lives.
            spriteRenderer.sprite = null;
        }
        else
        {
            if (numOfLives == 1)
            {
                spriteRenderer.sprite = sprites[0];
            }
            else
            {
                if (numOfLives == 2)
                {
                    spriteRenderer.sprite = sprites[1];
                }
                else
                {
                    if (numOfLives == 3)
                    {
                        spriteRenderer.sprite = sprites[2];
                    }
                    else
                    {
                        if (numOfLives == 4)
                        {
                            spriteRenderer.sprite = sprites[3];
                        }
                        else
                        {
                            if (numOfLives == 5)
                            {
                                spriteRenderer.sprite = sprites[4];
                            }
                            else
                            {
                                if (numOfLives == 6)
                                {
                                    spriteRenderer.sprite = sprites[5];
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
