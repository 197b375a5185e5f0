/*
 * Destroys its own GameObject two seconds after Start runs.
 */
using UnityEngine;

[System.Serializable]
public class TapNowScript : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject, 2);
    }

    public virtual void Update()
    {
    }
}
