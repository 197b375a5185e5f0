/*
 * Spawns a randomly chosen cloud prefab on a repeating timer started in Start, at the spawner's x,
 * a random y between minY and maxY, and z = 5.
 */
using UnityEngine;

[System.Serializable]
public class CloudSpannerScript : MonoBehaviour
{
    public GameObject[] clouds;
    public float firstSpawnAfter = 1, spawnEvery = 5;
    public float maxY, minY;
    
	void Start () 
    {
	    InvokeRepeating("SpanningClouds", firstSpawnAfter, spawnEvery);
	}
	public virtual void SpanningClouds()
    {
        spawnEvery = Random.Range(3,8);
        // Integer Random.Range excludes its upper bound, so any index from 0 to clouds.Length - 1
        // can be picked.
        Instantiate(clouds[Random.Range(0,clouds.Length)], new Vector3(transform.position.x, Random.Range(minY, maxY), 5), Quaternion.identity);
    }
}
