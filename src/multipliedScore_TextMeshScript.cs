/*
 * Shows the points scored this round as a "+N" popup, resets that stored value, and destroys the
 * popup after destroyTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class multipliedScore_TextMeshScript : MonoBehaviour
{
    private int score;
    public TextMesh textMesh;
    public float destroyTime = 0.6f;

    public virtual void Awake()
    {
        score = PlayerPrefs.GetInt("scoreInThisRound");
        textMesh = (TextMesh)GetComponent(typeof(TextMesh));
        textMesh.text = "+" + PlayerPrefs.GetInt("scoreInThisRound");
    }

    public virtual void Start()
    {
        // The value was already read in Awake, which runs before Start. Zeroing it here means the
        // next popup counts only points stored after this one appeared.
        PlayerPrefs.SetInt("scoreInThisRound", 0);
        Destroy(gameObject, destroyTime);
    }

    public virtual void Update()
    {
    }
}
