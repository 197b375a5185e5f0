/*
 * Shows a "+N" label at the position of the object tagged Shot when UpdateMultiplier is called,
 * then clears the text 0.75 seconds later through a delayed Invoke.
 */
using UnityEngine;

public class MultiplierTextScript : MonoBehaviour {
	public	TextMesh		textMesh;
	public	GameObject		ball;

	void Start () {
		textMesh = gameObject.GetComponent(typeof(TextMesh)) as TextMesh;
	}

	void Update () {
	
	}

	public void UpdateMultiplier(int score) {
		ball = GameObject.FindGameObjectWithTag ("Shot");
		gameObject.transform.position = ball.transform.position;
		textMesh.text = "+" + score;
		Invoke ("UpdateMultiplierInvoke", 0.75f);
	}

	public void UpdateMultiplierInvoke() {
		textMesh.text = "";
	}
}
