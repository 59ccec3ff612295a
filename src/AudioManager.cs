/*
 * Plays one of the inspector-assigned clips, chosen by index, through the AudioSource on this
 * object.
 */
using UnityEngine;

public class AudioManager : Singleton<AudioManager>
{
    private AudioSource source;
    public AudioClip[] clips;

    private void Awake()
    {
        this.source = base.gameObject.GetComponent<AudioSource>();
    }

    public void play(int clip)
    {
        this.source.PlayOneShot(this.clips[clip]);
    }
}
