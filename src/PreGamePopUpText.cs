using UnityEngine;

/// <summary>
/// Fills the TextMesh on this object once, when it starts.
/// </summary>
public class PreGamePopUpText : MonoBehaviour {
	// Use this for initialization
	void Start () {
		(gameObject.GetComponent(typeof(TextMesh)) as TextMesh).text = "tap on Screen to jump";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
