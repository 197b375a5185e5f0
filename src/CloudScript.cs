/*
 * Drifts a cloud leftward at a random speed and scale, both picked once in Start, and wraps it
 * back to x = 6 at a new random height once it passes x = -6.
 */
using UnityEngine;

[System.Serializable]
public class CloudScript : MonoBehaviour
{
    public float randomSize;
    public float moveSpeed;

    public virtual void Start() 
    {
        randomSize = Random.Range(2f, 4f);
        moveSpeed = Random.Range(1f, 1.5f);
    }
	public virtual void Update() 
    {
        // Scale is reapplied every frame from the value chosen in Start, with z kept at 1.
        transform.localScale = new Vector3(randomSize, randomSize,1);

        transform.position = new Vector3(transform.position.x - (Time.deltaTime * moveSpeed), transform.position.y, transform.position.z);

	    // For example, a cloud at x = -6.02 moves to x = 6 at a random y between -3 and 4.5.
	    if(transform.position.x < -6)
        {
            float randomY = Random.Range(-3f, 4.5f);
			transform.position = new Vector3(transform.position.x, randomY, transform.position.z);

            int respawnX = 6;
            
            transform.position = new Vector3(respawnX, transform.position.y, transform.position.z);
        }
	}
}
