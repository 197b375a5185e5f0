/*
 * Keeps the object this is attached to alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class DontDestoryObjectBetweenLevels : MonoBehaviour 
{
    virtual public void Awake ()
     { 
        DontDestroyOnLoad (transform.gameObject);
	}
}
