/*
 * Drives a scrape animation from the floor-scraping flag of the selected character. Start reads
 * the chosen character number once, then each frame Update flips the Animator's ScrapeIn,
 * ScrapeOut and ScrapeDone bools to match that character's static flag.
 */
using UnityEngine;

[System.Serializable]
public class Scrape : MonoBehaviour {

	public Animator ScrapeAnim;

	public GameObject mu;		
	
	//character 
	public int character;
	
	// Use this for initialization
	public void Start () {
		// A missing key gives 0, which matches no branch in Update, so the Animator is never
		// touched.
		character = PlayerPrefs.GetInt ("character");
	}
	
	// Update is called once per frame
	public void Update () {

		// Only the flag paired with the stored character number counts; for example, character 3
		// reads only RedDragon.floorScraping.
		if ( ( GreenDragon.floorScraping && character == 1 ) || 
			( BlueBob.floorScraping && character == 2 ) ||
			( RedDragon.floorScraping && character == 3 ) ||
			( Dino.floorScraping && character == 4 ) ||
			( YG.floorScraping && character == 5 ) ||
			( Cyan.floorScraping && character == 6 ) )
		{			
			ScrapeAnim.SetBool ("ScrapeIn", true);			
			ScrapeAnim.SetBool ("ScrapeOut", false);
			ScrapeAnim.SetBool ("ScrapeDone", false);
		}

		if ( ( !GreenDragon.floorScraping && character == 1 ) || 
			( !BlueBob.floorScraping && character == 2 ) ||
			( !RedDragon.floorScraping && character == 3 ) ||
			( !Dino.floorScraping && character == 4 ) ||
			( !YG.floorScraping && character == 5 ) ||
			( !Cyan.floorScraping && character == 6 ) )
		{
			ScrapeAnim.SetBool ("ScrapeOut", true);		
			ScrapeAnim.SetBool ("ScrapeIn", false);			
			ScrapeAnim.SetBool ("ScrapeDone", false);
			// Once layer 0 reaches the ScrapeFadeOut state, ScrapeDone is set and ScrapeOut is
			// cleared.
			if ( ScrapeAnim.GetCurrentAnimatorStateInfo(0).IsName("ScrapeFadeOut") )
			{
				ScrapeAnim.SetBool ("ScrapeDone", true);
				ScrapeAnim.SetBool ("ScrapeOut", false);
				ScrapeAnim.SetBool ("ScrapeIn", false);
			}
		}
	}
}
