using UnityEngine;

/// <summary>
/// The player, on the object tagged "Player": its gold and potion stock, and its sounds.
/// </summary>
public class PlayerSC : MonoBehaviour
{
    // scletgerorr above 0 is what a coin gives instead of 1.
    public int Gold, HPItem, MPItem, scletgerorr;
    public AudioSource audioSource;
    public AudioClip[] audioClips;
    public void PlayAudio(int _clipint)
    {
        audioSource.PlayOneShot(audioClips[_clipint]);
    }
}
