/*
 * Gives a creature a 3D voice. Start adds one AudioSource with linear falloff between rangeMin and
 * rangeMax, and each Play method picks a random clip from its array and plays it at a random
 * pitch.
 */
using UnityEngine;

public class CreatureVoiceController : MonoBehaviour {
    
    public AudioClip[] idleSounds;
    public AudioClip[] hurtSounds;
    public AudioClip[] interactSounds;
    
    [Space]
    public float rangeMin = 4;
    [Space]
    public float rangeMax = 24;

    AudioSource audioSource;
    
    void Start() {
        // Setup audio source
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.spatialBlend = 1.0f;                        /* Full 3D */
        audioSource.rolloffMode = AudioRolloffMode.Linear;
        audioSource.minDistance = rangeMin;
        audioSource.maxDistance = rangeMax;
    }
    
    /// <summary>
    /// Every sound shares one source, so a new call replaces a clip that is still playing.
    /// </summary>
    void PlayClip(AudioClip clip) {
        audioSource.clip = clip;
        audioSource.pitch = Random.Range(0.68f, 1.32f);           /* Slightly modify pitch */
        audioSource.Play();
    }
    
    public void PlayIdleSound() {
        PlayClip(idleSounds[Random.Range(0, idleSounds.Length)]);
    }
    
    public void PlayHurtSound() {
        PlayClip(hurtSounds[Random.Range(0, hurtSounds.Length)]);
    }
    
    public void PlayInteractSound() {
        PlayClip(interactSounds[Random.Range(0, interactSounds.Length)]);
    }
}
