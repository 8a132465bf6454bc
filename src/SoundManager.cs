using UnityEngine;

/// <summary>
/// The game scene's music and sound effects: grandIntro is the intro music, bgmSound the run's
/// music, and effects holds one source per effect, found by its clip's name.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public AudioSource grandIntro;
	public AudioSource bgmSound;
	public AudioSource[] effects;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		if (GameData.LoadSound() == "true")
		{
			grandIntro.Play();
		}
	}

	/// <summary>
	/// Plays the effect whose clip has this name, e.g. "GetCoin", "HitOBJ" or "stonefall".
	/// </summary>
	public void PlayingSound(string sound)
	{
		foreach (AudioSource effect in effects)
		{
			if (effect.clip.name == sound)
			{
				effect.Play();
			}
		}
	}

	public void Stop()
	{
		grandIntro.Stop();
		bgmSound.Stop();
	}

	public void Resume()
	{
		if (!bgmSound.isPlaying)
		{
			bgmSound.Play();
		}
	}
}
