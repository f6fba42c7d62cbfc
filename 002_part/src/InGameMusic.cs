/*
 * Plays six clips in random order and never repeats the same clip twice in a row. It also shows
 * music on or off icons from a saved volume. Awake reads "MenuMusicVol", sets the icons, and adds
 * six AudioSources at that volume. Start picks the first song, and Update starts the matching
 * PlaySong coroutine whenever canPlay is true. Each coroutine plays its clip for the clip's
 * length, then picks a different song and sets canPlay again. DisableMusic and EnableMusic set all
 * six volumes and save the new value under the same key.
 */
using UnityEngine;
using System.Collections;

public class InGameMusic : MonoBehaviour 
{
	public AudioClip ClipSong1;
	public AudioClip ClipSong2;
	public AudioClip ClipSong3;
	public AudioClip ClipSong4;
	public AudioClip ClipSong5;
	public AudioClip ClipSong6;

	public AudioSource AudioSong1;
	public AudioSource AudioSong2;
	public AudioSource AudioSong3;
	public AudioSource AudioSong4;
	public AudioSource AudioSong5;
	public AudioSource AudioSong6;
	
	/// <summary>
	/// Candidate song numbers for the next pick. After the first song, the list always leaves out
	/// the song that just played.
	/// </summary>
	public int[] SongList;
	public int Song;
	
	public bool Song1Playing;
	public bool Song2Playing;
	public bool Song3Playing;
	public bool Song4Playing;
	public bool Song5Playing;
	public bool Song6Playing;

	public bool canPlay;
	public float GameMusicVol;

	public GameObject MusicOn;
	public GameObject MusicOff;


	public void Awake ()
	{
		Song1Playing = false;
		Song2Playing = false;
		Song3Playing = false;
		Song4Playing = false;
		Song5Playing = false;
		Song6Playing = false;

		// PlayerPrefs.GetFloat returns 0 for a missing key, so a first run starts muted with the
		// off icon shown. A negative value matches neither branch and leaves the icons as they
		// were.
		GameMusicVol = PlayerPrefs.GetFloat ("MenuMusicVol"); //Save
	if (GameMusicVol == 0) 
		{
		//Disable Music Icon
		MusicOff.SetActive (true);
		MusicOn.SetActive (false);
		}

		if (GameMusicVol > 0) 
		{
		//Enable Music Icon
		MusicOff.SetActive (false);
		MusicOn.SetActive (true);
		}

		// Each AddAudio call adds another AudioSource component to this GameObject. The six
		// sources are non-looping and do not play on awake.
		AudioSong1 = AddAudio (ClipSong1, false, false, GameMusicVol);
		AudioSong2 = AddAudio (ClipSong2, false, false, GameMusicVol);
		AudioSong3 = AddAudio (ClipSong3, false, false, GameMusicVol);
		AudioSong4 = AddAudio (ClipSong4, false, false, GameMusicVol);
		AudioSong5 = AddAudio (ClipSong5, false, false, GameMusicVol);
		AudioSong6 = AddAudio (ClipSong6, false, false, GameMusicVol);

	}
	
	public void Start ()
	{
		SongList = new [] { 1, 2, 3, 4, 5, 6};
		// The integer Random.Range excludes its maximum, so Range(1, 7) yields 1 to 6.
		Song = Random.Range(1,SongList.Length+1);
		canPlay = true;
	}
	
	public void Update ()
	{
		// StartCoroutine runs a PlaySong coroutine up to its first yield at once. That clears
		// canPlay before the next check, so only one song starts per pick.
		if (Song == 1 && canPlay) 
		{
			StartCoroutine(PlaySong1());
		}

		if (Song == 2 && canPlay) 
		{
			StartCoroutine(PlaySong2());
		}

		if (Song == 3 && canPlay) 
		{
			StartCoroutine(PlaySong3());
		}

		if (Song == 4 && canPlay) 
		{
			StartCoroutine(PlaySong4());
		}

		if (Song == 5 && canPlay) 
		{
			StartCoroutine(PlaySong5());
		}

		if (Song == 6 && canPlay) 
		{
			StartCoroutine(PlaySong6());
		}
	}
	public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) 
	{
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
	
	public IEnumerator PlaySong1()
	{
		canPlay = false;
		Song1Playing = true;
		AudioSong1.Play ();
		// WaitForSeconds counts scaled time. A muted source still plays silently, so the rotation
		// carries on while the music is off.
		yield return new WaitForSeconds (ClipSong1.length);
		Song1Playing = false;
		AudioSong1.Stop ();

		SongList = new [] { 2,3, 4, 5, 6};
		// After song 1 the list is {2, 3, 4, 5, 6}. Range(0, 5) gives an index from 0 to 4, so the
		// next song is 2 to 6 and never 1 again.
		Song = SongList[Random.Range(0,SongList.Length)];
		canPlay = true;
	}

	public IEnumerator PlaySong2()
	{
		canPlay = false;
		Song2Playing = true;
		AudioSong2.Play ();
		yield return new WaitForSeconds (ClipSong2.length);
		Song2Playing = false;
		AudioSong2.Stop ();

		SongList = new [] { 1, 3, 4, 5, 6};
		Song = SongList[Random.Range(0,SongList.Length)];
		canPlay = true;
	}

	public IEnumerator PlaySong3()
	{
		canPlay = false;
		Song3Playing = true;
		AudioSong3.Play ();
		yield return new WaitForSeconds (ClipSong3.length);
		Song3Playing = false;
		AudioSong3.Stop ();

		SongList = new [] { 1, 2, 4, 5, 6};
		Song = SongList[Random.Range(0,SongList.Length)];
		canPlay = true;
	}

	public IEnumerator PlaySong4()
	{
		canPlay = false;
		Song4Playing = true;
		AudioSong4.Play ();
		yield return new WaitForSeconds (ClipSong4.length);
		Song4Playing = false;
		AudioSong4.Stop ();

		SongList = new [] { 1, 2, 3, 5, 6};
		Song = SongList[Random.Range(0,SongList.Length)];
		canPlay = true;
	}

	public IEnumerator PlaySong5()
	{
		canPlay = false;
		Song5Playing = true;
		AudioSong5.Play ();
		yield return new WaitForSeconds (ClipSong5.length);
		Song5Playing = false;
		AudioSong5.Stop ();

		SongList = new [] { 1, 2, 3, 4, 6};
		Song = SongList[Random.Range(0,SongList.Length)];
		canPlay = true;
	}

	public IEnumerator PlaySong6()
	{
		canPlay = false;
		Song6Playing = true;
		AudioSong6.Play ();
		yield return new WaitForSeconds (ClipSong6.length);
		Song6Playing = false;
		AudioSong6.Stop ();
		
		SongList = new [] { 1, 2, 3, 4, 5};
		Song = SongList[Random.Range(0,SongList.Length)];
		canPlay = true;
	}

	public void DisableMusic()
	{
		// Muting only sets the volume, so the current clip and its coroutine timer keep running.
		GameMusicVol = 0;
		AudioSong1.volume = GameMusicVol;
		AudioSong2.volume = GameMusicVol;
		AudioSong3.volume = GameMusicVol;
		AudioSong4.volume = GameMusicVol;
		AudioSong5.volume = GameMusicVol;
		AudioSong6.volume = GameMusicVol;
		
		MusicOn.SetActive (false);
		MusicOff.SetActive (true);
		PlayerPrefs.SetFloat ("MenuMusicVol",GameMusicVol); //Transfer
		PlayerPrefs.Save ();
	}
	
	public void EnableMusic ()
	{
		// Always restores a fixed 0.9, whatever the volume was before muting.
		GameMusicVol = 0.9f;
		AudioSong1.volume = GameMusicVol;
		AudioSong2.volume = GameMusicVol;
		AudioSong3.volume = GameMusicVol;
		AudioSong4.volume = GameMusicVol;
		AudioSong5.volume = GameMusicVol;
		AudioSong6.volume = GameMusicVol;
		
		MusicOn.SetActive (true);
		MusicOff.SetActive (false);
		PlayerPrefs.SetFloat ("MenuMusicVol",GameMusicVol); //Transfer
		PlayerPrefs.Save ();
	}

}
