using UnityEngine;

/// <summary>
/// One channel of SoundManager (music or effects) over its own AudioSource.
/// </summary>
public class SoundPlayer
{
	public AudioSource mSource;

	public SoundPlayer(AudioSource source)
	{
		mSource = source;
	}

	public float Volume
	{
		get { return mSource.volume; }
		set { mSource.volume = value; }
	}

	public void SetMute(bool mute)
	{
		mSource.mute = mute;
	}
}
