/*
 * Moves a grass piece right, using the speed copied from the "FrontGrassSpanner" spawner at Start,
 * and destroys it once it passes x = 11.
 */
using UnityEngine;

[System.Serializable]
public class FrontGrassScript : MonoBehaviour 
{
    public float moveSpeed = 0.1f;

    public virtual void Start() 
    {
        moveSpeed = ((GrassSpannerScript)GameObject.Find("FrontGrassSpanner").GetComponent(typeof(GrassSpannerScript))).moveSpeed;
	}
    public virtual void FixedUpdate()
    {
        // Not scaled by time, so the speed is in units per physics step.
        transform.Translate(new Vector3(moveSpeed, 0, 0));
        if(transform.position.x > 11)
            Destroy(this.gameObject);
    }
}
