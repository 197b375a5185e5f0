/*
 * Scrolls a coin leftward at moveSpeed units per second and destroys it 6 seconds after Start; on
 * contact with the "Player" it plays the coin sound and spawns a particle effect.
 */
using UnityEngine;

[System.Serializable]
public class CoinScript : MonoBehaviour
{
    public float moveSpeed = 4;
    public MainGame mainGameScript;
    public Sounds sounds;
    public GameObject particles_coin;
    
    void Start()
    {
		Destroy(gameObject, 6);
        // Finds scene objects by name, so objects named "MainGame" and "Sounds" must exist, or
        // GetComponent is called on null and throws.
        mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
    }
    
    void Update()
    {
        transform.Translate(new Vector3(-moveSpeed * Time.deltaTime, 0, 0));
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            sounds.PlayCoinSound();
            Instantiate(particles_coin, transform.position, Quaternion.identity);
            // Collider and renderer are switched off instead of destroying, so the coin cannot be
            // collected twice and stays until the 6-second timer removes it.
            collider2D.enabled = false;
            renderer.enabled = false;
        }
    }
}
