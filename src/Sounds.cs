/*
 * Gathers the game's sound effects on one component, with one method per effect that starts its
 * AudioSource. The fields are never assigned here, so each must be set from outside, for example
 * in the Unity inspector, before its method is called.
 */
using UnityEngine;

[System.Serializable]
public class Sounds : MonoBehaviour
{
    public AudioSource touch;
    public AudioSource jump;
    public AudioSource dead;
    public AudioSource coinpickup;
    public AudioSource score;
    public AudioSource hitWalls;
    public AudioSource hitFruits;
    public AudioSource stretch;

    public virtual void PlayTouchSound()
    {
        touch.Play();
    }

    public virtual void PlayJumpSound()
    {
        jump.Play();
    }

    public virtual void PlayDeadSound()
    {
        dead.Play();
    }

    public virtual void PlayCoinSound()
    {
        coinpickup.Play();
    }

    public virtual void PlayScoreSound()
    {
        score.Play();
    }

    public virtual void PlayHitSound()
    {
        hitWalls.Play();
    }

    public virtual void PlayHitFruitsSound()
    {
        hitFruits.Play();
    }

    public virtual void PlayStretchSound()
    {
        stretch.Play();
    }
}
