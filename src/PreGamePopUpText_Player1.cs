using UnityEngine;

/// <summary>
/// Sets this object's TextMesh to the player 1 prompt once.
/// </summary>
public class PreGamePopUpText_Player1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		(gameObject.GetComponent(typeof(TextMesh)) as TextMesh).text = "Player 1 \n Tap Here";
	}
}
