/*
 * Counts down on this object's TextMesh, from "Ready" to 3, 2, 1, then blanks it.
 */
using UnityEngine;

[System.Serializable]
public class TimerScript_Multiplayer : MonoBehaviour
{
    public TextMesh textMesh;
    public int timer = 3;

    public virtual void Awake()
    {
        textMesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
        textMesh.text = "Ready";
    }

    public virtual void Start()
    {
        InvokeRepeating("TimerCount", 1, 1);
    }

    /// <summary>
    /// Runs every second after a one-second delay. Starting from 3, the fourth call hits -1, which
    /// stops the repeat and clears the "0" it just wrote.
    /// </summary>
    public virtual void TimerCount()
    {
        textMesh.text = timer.ToString();
        timer--;
        if (timer == -1)
        {
            CancelInvoke("TimerCount");
            Go();
        }
    }

    public virtual void Go()
    {
        textMesh.text = string.Empty;
    }
}
