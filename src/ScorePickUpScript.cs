/*
 * Puts the pickup at a random spot within the min and max X and Y bounds on wake, and again
 * whenever an object tagged Player enters its trigger, keeping z.
 */
using UnityEngine;

public class ScorePickUpScript : MonoBehaviour {
	public	float minX = 0;
	public	float maxX = 0;
	public	float minY = 0;
	public	float maxY= 0;
	// Use this for initialization
	void Awake () {
		transform.position = new Vector3( Random.Range (minX, maxX), Random.Range (minY, maxY), transform.position.z );
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D( Collider2D other ) {
		if (other.gameObject.tag == "Player")
			transform.position = new Vector3( Random.Range (minX, maxX), Random.Range (minY, maxY), transform.position.z );
	}
}
