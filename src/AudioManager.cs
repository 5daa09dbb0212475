/*
 * Plays the claim-button and car-unlock sounds through one AudioSource that Awake adds to the same
 * GameObject; Awake also sets the static instance, so each newly added AudioManager replaces the
 * last.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    public AudioClip claimButtonSFX = new AudioClip { name = "ClaimButton" };
    public AudioClip unlockCarSFX = new AudioClip { name = "UnlockCar" };
    private AudioSource audioSource;

    void Awake()
    {
        instance = this;
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlayClaimButtonSFX()
    {
        audioSource.PlayOneShot(claimButtonSFX);
    }

    public void PlayUnlockCar()
    {
        audioSource.PlayOneShot(unlockCarSFX);
    }
}
