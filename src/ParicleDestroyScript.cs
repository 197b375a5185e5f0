/*
 * Destroys its own GameObject destroyTime seconds after it starts.
 */
using UnityEngine;

public class ParicleDestroyScript : MonoBehaviour {
	public float	destroyTime = 1;

	void Start () {
		Destroy (gameObject, destroyTime);
	}
}
