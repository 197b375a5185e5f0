/*
 * Places a coin at a random point inside the minX..maxX by minY..maxY box on Awake, and jumps it
 * to a new random point in the same box whenever an object tagged "Player" enters its trigger,
 * keeping z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class CoinPrefabScript : MonoBehaviour 
{
    public float minX;
    public float maxX;
    public float minY;
    public float maxY;

	 virtual public void Awake () 
     {
         transform.position = new Vector3(Random.Range(minX,maxX),
                                          Random.Range(minY, maxY),
                                          transform.position.z);
	}
	
	virtual public void Update() 
    {
	}
    virtual public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Player")        
        {
            // The coin is moved rather than destroyed, so one object serves for every pickup.
            transform.position = new Vector3(Random.Range(minX, maxX),
                                             Random.Range(minY, maxY),
                                             transform.position.z);
        }
    }
}
