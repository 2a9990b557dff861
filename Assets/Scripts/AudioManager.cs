/*
 * Each Play method looks up this object's AudioSource when it is called and passes it the matching
 * clip field, so callers need only this component.
 */
using UnityEngine;

/// <summary>
/// Sits on the object named "AudioManager" and plays each sound of the game once through that
/// object's AudioSource.
/// </summary>
public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Clips are assigned from outside the class; nothing here sets or checks them.
    /// </summary>
    public AudioClip Kirakira;
    public AudioClip NormalEnd;
    public AudioClip PinponTwo;
    public AudioClip Pinpon;
    public AudioClip Explode;
    public AudioClip Wrong;
    public AudioClip Select;

    public void PlayKirakira()
    {
        // GetComponent takes the first AudioSource on this object, and PlayOneShot lets sounds
        // overlap rather than cutting one off.
        GetComponent<AudioSource>().PlayOneShot(Kirakira);
    }

    public void PlayNormalEnd()
    {
        GetComponent<AudioSource>().PlayOneShot(NormalEnd);
    }

    public void PlayPinponTwo()
    {
        GetComponent<AudioSource>().PlayOneShot(PinponTwo);
    }

    public void PlayPinpon()
    {
        GetComponent<AudioSource>().PlayOneShot(Pinpon);
    }

    public void PlayExplode()
    {
        GetComponent<AudioSource>().PlayOneShot(Explode);
    }

    public void PlayWrong()
    {
        GetComponent<AudioSource>().PlayOneShot(Wrong);
    }

    public void PlaySelect()
    {
        GetComponent<AudioSource>().PlayOneShot(Select);
    }
}
