/*
 * An enemy whose push force is rolled once in Start from the min/max ranges; AddForce applies that
 * force, ResetPosition stops the body and returns it to initialPosition, and any collision plays
 * the hit sound.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScript : MonoBehaviour 
{
    public float minX, minY;
    public float maxX, maxY;
    public Vector3 initialPosition;
    public Sounds sounds;
    public float randomTime;
    public Vector2 force;

	virtual public void Start () 
    {
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
        force = new Vector2(Random.Range(minX, maxX), Random.Range(minY, maxY));
	}
    virtual public void Update()
    {
    }
    public virtual void AddForce()
    {
        rigidbody2D.AddForce(force);
    }
    public virtual void ResetPosition()
    {
        // Velocity is cleared before the move so the enemy does not keep its old momentum after
        // the reset.
        rigidbody2D.velocity = Vector2.zero;
        transform.position = initialPosition;
    }
    virtual public void OnCollisionEnter2D(Collision2D coll)
    {
        sounds.PlayHitSound();
    }
}
