/*
 * Keeps the "music" and "sound" preferences, defaulting both to on the first time, and applies
 * them: Awake starts or stops the music source, and sets the toggles from the stored values only
 * in build scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundController : MonoBehaviour {

	public Toggle music;
	public AudioSource Musix;
	public Toggle sound;
	public AudioSource Sound;
	void Awake()
	{
		if(PlayerPrefs.GetInt("music_first")==0)
		{
			PlayerPrefs.SetInt("music",1);
			PlayerPrefs.SetInt("music_first",1);
		}
		if(PlayerPrefs.GetInt("sound_first")==0)
		{
			PlayerPrefs.SetInt("sound",1);
			PlayerPrefs.SetInt("sound_first",1);
		}
		CheckSoundToggle();
		if(PlayerPrefs.GetInt("music")==1)
		{
			// The toggles are set here only in build scene 0; in other scenes Awake uses just the
			// AudioSource.
			if(Application.loadedLevel==0)
			{
				music.isOn = true;
			}
			Musix.Play();
		}
		else
		{
			if(Application.loadedLevel==0)
			{
				music.isOn = false;
			}
			Musix.Stop();
		}
	}

	private void CheckSoundToggle()
	{
		if(PlayerPrefs.GetInt("sound")==1)
		{
			if(Application.loadedLevel==0)
			{
				sound.isOn = true;
			}
		}
		else 
		{
			if(Application.loadedLevel==0)
			{
				sound.isOn = false;
			}
		}
	}

	public void ToggleMusic()
	{
		if(music.isOn)
		{
			PlayerPrefs.SetInt("music",1);
			Musix.Play();

		}
		else 
		{
			PlayerPrefs.SetInt("music",0);
			Musix.Pause();
		}
	}
	public void ToggleSound()
	{
		// Only the flag is stored; the menu scripts read "sound" before each click or typing
		// sound.
		if(sound.isOn)
			PlayerPrefs.SetInt("sound",1);
		else 
			PlayerPrefs.SetInt("sound",0);
	}
}
