using UnityEngine;

/// <summary>
/// Plays the clips the scene gives in _clips, found by name: looping background music on
/// mBGMusicPlayer and one-shot effects on mSoundFXPlayer, each over an AudioSource of this object.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;
	public AudioClip[] _clips;
	public SoundPlayer mBGMusicPlayer;
	public SoundPlayer mSoundFXPlayer;

	void Awake()
	{
		Instance = this;
		mBGMusicPlayer = new SoundPlayer(gameObject.AddComponent<AudioSource>());
		mSoundFXPlayer = new SoundPlayer(gameObject.AddComponent<AudioSource>());
	}

	public void PlaySFX(string name)
	{
		AudioClip clip = FindClip(name);
		if (clip != null)
			mSoundFXPlayer.mSource.PlayOneShot(clip);
	}

	/// <summary>
	/// Loops that clip at full volume in place of the music playing.
	/// </summary>
	public void PlayBGMusic(string name)
	{
		AudioClip clip = FindClip(name);
		if (clip == null)
			return;
		AudioSource source = mBGMusicPlayer.mSource;
		source.Stop();
		source.clip = clip;
		source.loop = true;
		source.volume = 1f;
		source.Play();
	}

	public void GamePaused()
	{
		mBGMusicPlayer.mSource.Pause();
	}

	/// <summary>
	/// Play goes on from where Pause stopped.
	/// </summary>
	public void GameResumed()
	{
		mBGMusicPlayer.mSource.Play();
	}

	AudioClip FindClip(string name)
	{
		foreach (AudioClip clip in _clips)
		{
			if (clip.name == name)
				return clip;
		}
		Debug.Log("SoundManager: no clip " + name);
		return null;
	}
}
