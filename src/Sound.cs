/*
 * Plays button clicks: Awake publishes the instance, and PlayButton plays the clip at the Button
 * value's index.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
	public enum Button { Default }

	public static Sound instance;

	public AudioSource audioSource;
	// One clip per Button value.
	public AudioClip[] buttonClips;

	void Awake()
	{
		instance = this;
	}

	public void PlayButton(Button type)
	{
		audioSource.PlayOneShot(buttonClips[(int)type]);
	}
}
