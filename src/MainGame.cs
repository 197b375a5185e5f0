/*
 * An empty serializable MonoBehaviour with no fields or messages, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class MainGame : MonoBehaviour
{
}
