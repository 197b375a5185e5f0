/*
 * Spawns grass through a self-rescheduling Invoke at random intervals. Once per second it also
 * lowers moveSpeed toward minSpeed and widens the spawn interval until spawnMin reaches 1.5 or
 * spawnMax reaches 3.
 */
using UnityEngine;

[System.Serializable]
public class GrassSpannerScript : MonoBehaviour 
{
    public GameObject grass;
    public float spawnMin = 1f, spawnMax = 2f;
    public Vector3 spawnPosition;
    public float moveSpeed = 0.045f;
    public float minSpeed = 0.1f, speedDecrease = 0.01f;
	
	void Start () 
    {
	    Spawn();
        InvokeRepeating("DecreaseMoveSpeed", 1, 1);
        InvokeRepeating("IncreaseSpanningTime", 1, 1);
	}
    public virtual void Spawn()
    {
        Instantiate(grass, new Vector3(transform.position.x, spawnPosition.y, spawnPosition.z), Quaternion.identity);
        // Each call schedules the next, so changed spawnMin and spawnMax values take effect from
        // the next draw.
        Invoke("Spawn", Random.Range(spawnMin, spawnMax));
    }
    public virtual void DecreaseMoveSpeed()
    {
        // The step is taken only while moveSpeed is above minSpeed, so the speed can end up to one
        // step below it, as in 0.105 becoming 0.095 with minSpeed 0.1.
        if(moveSpeed > minSpeed)
            moveSpeed -= speedDecrease;
    }
    public virtual void IncreaseSpanningTime()
    {
        // With the defaults, 1 and 2 grow by 0.05 and 0.055 a second, so growth stops after
        // roughly ten seconds, when spawnMin reaches 1.5 with spawnMax near 2.55.
        if(spawnMin < 1.5 && spawnMax < 3)
        {
            spawnMin += 0.05f;
            spawnMax += 0.055f;
        }
    }
}
