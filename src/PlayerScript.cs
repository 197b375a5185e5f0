/*
 * Each physics step, moves the player sideways toward the x of the surface point under the mouse
 * or touch, clamped between maxLeft and maxRight.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public float	maxRight;
	public float	maxLeft;
	public float	maxMoveSpeed = 37;
	Ray				ray;
	RaycastHit		rayCastHit;
	float			characterNewXPosition;
	Transform		myTransform;

	void Awake () {
		myTransform = transform;
	}

	void Start () {
	
	}

	void FixedUpdate () {
		float	newX = Mathf.Clamp( transform.position.x, maxLeft, maxRight );
		Vector3 playerPos = transform.position;
		playerPos.x = newX;
		transform.position = playerPos;


		if (Input.GetMouseButton (0)) {
			ray = Camera.main.ScreenPointToRay ( Input.mousePosition );
			if ( Physics.Raycast( ray, out rayCastHit ) )
				characterNewXPosition = Mathf.Clamp( rayCastHit.point.x, maxLeft, maxRight );
		}
		// The target persists after release and starts at 0, so movement continues until reached;
		// at speed 37 with a 0.02-second step, one step moves at most 0.74 units.
		float newXPos = Mathf.MoveTowards( myTransform.localPosition.x, characterNewXPosition, maxMoveSpeed * Time.smoothDeltaTime );
		Vector3 newPos = myTransform.localPosition;
		newPos.x = newXPos;
		myTransform.localPosition = newPos;
	}
}
