/*
 * A mouse press or tap hides this popup's renderer and 2D collider and reveals findAMatch, which
 * Awake hid.
 */
using UnityEngine;

public class ReadyPopupScript_2Player : MonoBehaviour {
	public GameObject		findAMatch;
	void Awake () {
		findAMatch.SetActive (false);
	}

	void Update () {
		if ( Input.GetMouseButtonDown(0) )
		   Touched(); 
	}

	public void Touched() {
		renderer.enabled = false;
		collider2D.enabled = false;
		findAMatch.SetActive (true);
	}
}
