/*
 * Plays five menu songs in random order, never the same song twice in a row, and keeps an on/off
 * music setting in PlayerPrefs. Awake adds one silent AudioSource per clip and restores the saved
 * volume. Start picks the first song. While canPlay is true, Update starts the chosen song's
 * coroutine. That coroutine clears canPlay, waits out the clip, picks a different song and sets
 * canPlay again. DisableMusic and EnableMusic only change the volume, so the songs keep rotating
 * while muted.
 */
using UnityEngine;
using System.Collections;

public class MenuMusic : MonoBehaviour
{
	public AudioClip ClipSong1 ;
	public AudioClip ClipSong2 ;
	public AudioClip ClipSong3;
	public AudioClip ClipSong4 ;
	public AudioClip ClipSong5 ;
	
	public AudioSource AudioSong1 ;
	public AudioSource AudioSong2 ;
	public AudioSource AudioSong3 ;
	public AudioSource AudioSong4 ;
	public AudioSource AudioSong5 ;
	
	
	
	public int[] SongList;
	public int Song;
	
	public bool Song1Playing ;
	public bool Song2Playing ;
	public bool Song3Playing;
	public bool Song4Playing ;
	public bool Song5Playing ;
	public bool canPlay ;
	
	public float MenuMusicVol ;
	static public float GameMusicVol ;
	
	public GameObject trans;
	
	public GameObject MusicOn;
	public GameObject MusicOff;
	
	public int DefaultMusic ;
				
	
	public virtual void Awake(){
		
		
		Song1Playing = false ;
		Song2Playing = false ;
		Song3Playing = false ;
		Song4Playing = false ;
		Song5Playing = false ;
		
		DefaultMusic = PlayerPrefs.GetInt("DefaultMusic");
		MenuMusicVol = PlayerPrefs.GetFloat("MenuMusicVol");
		
		// The sources start at volume 0, and the blocks below set the real volume.
		AudioSong1 = AddAudio(ClipSong1,false,false, 0);
		AudioSong2 = AddAudio(ClipSong2,false,false, 0);
		AudioSong3 = AddAudio(ClipSong3,false,false, 0);
		AudioSong4 = AddAudio(ClipSong4,false,false, 0);
		AudioSong5 = AddAudio(ClipSong5,false,false, 0);
		
		
		DefaultMusic = PlayerPrefs.GetInt("DefaultMusic");
		
		
		// GetInt returns 0 for a missing key, so 0 means nothing has been saved yet. On that first
		// launch, music is switched on at 0.9 and both values are stored.
		if (DefaultMusic == 0){
			DefaultMusic = 1;
			PlayerPrefs.SetInt("DefaultMusic",DefaultMusic);
			PlayerPrefs.Save();
			
			
			if (DefaultMusic == 1){
				MenuMusicVol = 0.9f;
				PlayerPrefs.SetFloat("MenuMusicVol",MenuMusicVol);
				PlayerPrefs.Save();
				
			}
				
			
			
		}
		
		
		// Any saved value ends up as either 0 (off) or 0.9 (on), and the On/Off buttons are shown
		// to match. A negative saved value matches neither branch, which leaves every source
		// silent at the volume AddAudio gave it.
		if (MenuMusicVol == 0){
			MenuMusicVol = 0;
			AudioSong1.volume = MenuMusicVol;
			AudioSong2.volume = MenuMusicVol;
			AudioSong3.volume = MenuMusicVol;
			AudioSong4.volume = MenuMusicVol;
			AudioSong5.volume = MenuMusicVol;
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
			PlayerPrefs.SetFloat("MenuMusicVol",MenuMusicVol);
			PlayerPrefs.Save();
			
		} 
		
		
		if (MenuMusicVol > 0 ){
			MenuMusicVol = 0.9f;
			AudioSong1.volume = MenuMusicVol;
			AudioSong2.volume = MenuMusicVol;
			AudioSong3.volume = MenuMusicVol;
			AudioSong4.volume = MenuMusicVol;
			AudioSong5.volume = MenuMusicVol;
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
			PlayerPrefs.SetFloat("MenuMusicVol",MenuMusicVol);
			PlayerPrefs.Save();
		}
		
		
		
	}
	
	public virtual void Start(){
		
		SongList = new int[] {1,2,3,4,5};
		// Random.Range with ints excludes the upper bound, so 1 to Length + 1 yields a song from 1
		// to 5.
		Song = Random.Range(1, SongList.Length + 1);
		
		canPlay = true;
		
		
	}
	
	public virtual void Update(){

		
		if (Song == 1 && canPlay == true){
			// StartCoroutine runs PlaySongN at once up to its first yield, and that code sets
			// canPlay to false. The remaining checks in this frame and in later frames therefore
			// fail, so only one song coroutine runs at a time.
			StartCoroutine(PlaySong1());
		}
		if (Song == 2 && canPlay == true){
			StartCoroutine(PlaySong2());
		}
		if (Song == 3 && canPlay == true){
			StartCoroutine(PlaySong3());
		}
		if (Song == 4 && canPlay == true){
			StartCoroutine(PlaySong4());
		}
		if (Song == 5 && canPlay == true){
			StartCoroutine(PlaySong5());			
			
		}
		
		
		
	}

	
	
	public virtual AudioSource AddAudio  (AudioClip clip ,bool  loop ,bool  playAwake ,float  vol ){
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
		
	}

	public virtual IEnumerator  PlaySong1  (){
		
		canPlay = false;
		Song1Playing = true;
		AudioSong1.Play();
		// The coroutine waits the clip's length in scaled time, then stops the source explicitly.
		yield return new WaitForSeconds(ClipSong1.length); 
		Song1Playing = false;
		AudioSong1.Stop();
		
		// The new list leaves out the song just played, so the next pick is one of the other four.
		// For example, after song 1, Random.Range(0, 4) indexes {2,3,4,5}.
		SongList = new int[] {2,3,4,5};
		Song = SongList[Random.Range(0, SongList.Length)];
		
		
		// Setting canPlay again lets the next Update start the newly chosen song.
		canPlay = true;
		
	} 
	
	
	public virtual IEnumerator  PlaySong2  (){
		
		
		canPlay = false;
		Song2Playing = true;
		AudioSong2.Play();
		yield return new WaitForSeconds(ClipSong2.length); 
		Song2Playing = false;
		AudioSong2.Stop();
		
		SongList = new int[] {1,3,4,5};
		Song = SongList[Random.Range(0, SongList.Length)];
		
		
		canPlay = true;
		
	} 
	
	
	public virtual IEnumerator  PlaySong3  (){
		
		canPlay = false;
		Song3Playing = true;
		AudioSong3.Play();
		yield return new WaitForSeconds(ClipSong3.length); 
		Song3Playing = false;
		AudioSong3.Stop();
		
		SongList = new int[] {1,2,4,5};
		Song = SongList[Random.Range(0, SongList.Length)];
		
		
		canPlay = true;
		
	} 
	
	public virtual IEnumerator  PlaySong4  (){
		
		canPlay = false;
		Song4Playing = true;
		AudioSong4.Play();
		yield return new WaitForSeconds(ClipSong4.length); 
		Song4Playing = false;
		AudioSong4.Stop();
		
		SongList = new int[] {1,2,3,5};
		Song = SongList[Random.Range(0, SongList.Length)];
		
		
		canPlay = true;
		
	} 
	
	public virtual IEnumerator  PlaySong5  (){
		
		
		canPlay = false;
		Song5Playing = true;
		AudioSong5.Play();
		yield return new WaitForSeconds(ClipSong5.length); 
		Song5Playing = false;
		AudioSong5.Stop();
		
		SongList = new int[] {1,2,3,4};
		Song = SongList[Random.Range(0, SongList.Length)];
		
		
		canPlay = true;
		
	} 

	
	public virtual void  onEnableHeyZap  (){
		trans.SetActive(true);
	}

	public virtual void  DisableMusic  (){
		
		// Muting sets all five sources to 0 and saves 0, so the next Awake restores music as off.
		// The current song keeps playing silently and the rotation goes on.
		MenuMusicVol = 0;
		AudioSong1.volume = MenuMusicVol;
		AudioSong2.volume = MenuMusicVol;
		AudioSong3.volume = MenuMusicVol;
		AudioSong4.volume = MenuMusicVol;
		AudioSong5.volume = MenuMusicVol;
		MusicOn.SetActive(false);
		MusicOff.SetActive(true);			
		PlayerPrefs.SetFloat("MenuMusicVol",MenuMusicVol);
		PlayerPrefs.Save();
		
	}
	
	
	public virtual void  EnableMusic  (){
		
		
		MenuMusicVol = 0.9f;
		AudioSong1.volume = MenuMusicVol;
		AudioSong2.volume = MenuMusicVol;
		AudioSong3.volume = MenuMusicVol;
		AudioSong4.volume = MenuMusicVol;
		AudioSong5.volume = MenuMusicVol;
		MusicOn.SetActive(true);
		MusicOff.SetActive(false);		
		PlayerPrefs.SetFloat("MenuMusicVol",MenuMusicVol);
		PlayerPrefs.Save();
		
	}

}
