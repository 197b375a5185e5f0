using UnityEngine;

/// <summary>
/// Sets this object's TextMesh to the player 2 prompt once.
/// </summary>
public class PreGamePopUpText_Player2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		(gameObject.GetComponent(typeof(TextMesh)) as TextMesh).text = "Player 2 \n Tap here ";
	}
}
