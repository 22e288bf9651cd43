/*
 * Records one track as playing in a static nullable field and logs requests; stopping a track
 * other than the recorded one changes nothing.
 */
using UnityEngine;

public enum Enum_Music
{
	movie_music,
}

public class GopMusicControl
{
	/// <summary>
	/// 正在播放的音樂，沒有時為 null
	/// </summary>
	public static Enum_Music? playingMusic;

	public static void PlayMainScreenSound(Enum_Music music)
	{
		playingMusic = music;
		Debug.Log("Play music: " + music);
	}

	public static void StopSound(Enum_Music music)
	{
		if (playingMusic == music)
		{
			playingMusic = null;
			Debug.Log("Stop music: " + music);
		}
	}
}
