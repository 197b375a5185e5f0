/*
 * Stores a speed field that defaults to 1; Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class testScript : MonoBehaviour
{
    public float speed = 1;
    
    public void Start()
    {
    }
    
    public void Update()
    {
    }
}
