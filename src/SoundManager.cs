/*
 * Plays one-shot clips through an AudioSource on its own GameObject; sharedManager creates that
 * instance and its object on first use, and every later call returns the same one.
 */
using UnityEngine;

public class SoundManager
{
	AudioSource _audioSource;
	public static SoundManager instance;

	// Constructor
	public SoundManager ()
	{
		_audioSource = new GameObject("SoundManager").AddComponent<AudioSource>();
	}

	public static SoundManager sharedManager()
	{
		if(instance == null)
			instance = new SoundManager();
		return instance;
	}

	public void playEffect(AudioClip clip)
	{
		_audioSource.PlayOneShot(clip);
	}
}
