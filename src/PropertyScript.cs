using UnityEngine;

/// <summary>
/// Only stores buy and sell prices; it does nothing by itself.
/// </summary>
public class PropertyScript : MonoBehaviour {
	public	int		buyCost;
	public	int		sellCost;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
