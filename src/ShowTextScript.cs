using UnityEngine;

/// <summary>
/// Shows the game-over message on this object's TextMesh once at start.
/// </summary>
public class ShowTextScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		(gameObject.GetComponent (typeof(TextMesh)) as TextMesh).text = "You missed\nGame Over";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
