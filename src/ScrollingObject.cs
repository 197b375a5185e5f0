/*
 * Moves the object left at moveSpeed units per second and destroys it 6 seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class ScrollingObject : MonoBehaviour 
{
    public float moveSpeed = 10;
	
	void Start () 
    {
	  Destroy(this.gameObject, 6);
	}
	
	void Update () 
    {
        transform.Translate(new Vector3(-moveSpeed*Time.deltaTime,0,0));
	}
}
