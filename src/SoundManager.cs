using UnityEngine;

/// <summary>
/// Plays the menu and game music on its GameObject's AudioSource, and the button click once over
/// it. The static calls reach the SoundManager of the loaded level.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public AudioClip buttonClick;
	public AudioClip menuMusic;
	public AudioClip gameMusic;
	
	static SoundManager instance;
	AudioSource audioSource;
	
	void Awake()
	{
		instance = this;
		audioSource = GetComponent<AudioSource>();
	}
	
	public static void ButtonClick()
	{
		instance.audioSource.PlayOneShot(instance.buttonClick);
	}
	
	public static void PlayMenuMusic()
	{
		instance.PlayMusic(instance.menuMusic);
	}
	
	public static void PlayGameMusic()
	{
		instance.PlayMusic(instance.gameMusic);
	}
	
	// A track that is already playing goes on without starting again.
	void PlayMusic(AudioClip music)
	{
		if (audioSource.clip == music && audioSource.isPlaying)
		{
			return;
		}
		audioSource.clip = music;
		audioSource.Play();
	}
}
