/*
 * Fills this object's TextMesh with a fixed two-line tip when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class TipScript : MonoBehaviour
{
    public virtual void Start()
    {
        TextMesh tipText = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
        tipText.text = "Buy the Properties\nMoney can buy everything";
    }

    public virtual void Update()
    {
    }
}
