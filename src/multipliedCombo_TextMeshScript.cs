/*
 * Shows the current combo multiplier read from PlayerPrefs, then removes itself after destroyTime
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class multipliedCombo_TextMeshScript : MonoBehaviour
{
    public TextMesh textMesh;
    public float destroyTime = 0.6f;

    public virtual void Awake()
    {
        textMesh = (TextMesh)GetComponent(typeof(TextMesh));
        // With comboAmount set to 5 this shows "Combo" and "x5" on two lines. If the key is
        // missing, it shows x0.
        textMesh.text = "Combo\n" + "x" + PlayerPrefs.GetInt("comboAmount");
    }

    public virtual void Start()
    {
        Destroy(gameObject, destroyTime);
    }

    public virtual void Update()
    {
    }
}
