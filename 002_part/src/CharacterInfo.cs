/*
 * Shows the stats panel for the character that Menu1.scrollPlus currently points at. Awake loads
 * six saved levels and six saved distances from PlayerPrefs. Start fills the ten distance
 * thresholds D1 to D10. Update calls UpdateScroll only when the scroll index differs from the
 * cached TempScroll. UpdateScroll picks the chosen character's distance, level and description,
 * brackets the level between two thresholds, and fills the progress bar and text labels from them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class CharacterInfo : MonoBehaviour {

	public Text CharacterInfoUI;

	public Image ProgressBar;
	public Text TempLevelUI;
	public Text TempNextLevelUI;
	public Text DistanceTravelledUI;
	/// <summary>
	/// Each level field pairs with the distance field that follows it, in scroll order 0 to 5:
	/// gdLevel with totalDistance1, on to cyLevel with totalDistance6.
	/// </summary>
	public int gdLevel;
	public float totalDistance1;
	public int bbLevel;
	public float totalDistance2;
	public int rdLevel;
	public float totalDistance3;
	public int dnLevel;
	public float totalDistance4;
	public int ygLevel;
	public float totalDistance5;
	public int cyLevel;
	public float totalDistance6;
	/// <summary>
	/// Cumulative distance thresholds in metres: level n spans Dn to D(n+1), and level 0 spans 0 to
	/// D1.
	/// </summary>
	public int D1;
	public int D2;
	public int D3;
	public int D4;
	public int D5;
	public int D6;
	public int D7;
	public int D8;
	public int D9;
	public int D10;
	public int TempLevel;
	public float TempDistance;
	public float TempDistance1;
	public float TempDistance2;
	public float TempDistanceCalc;
	public Text LevelIconUI;
	public int TempScroll;

	
	public void Awake ()
	{
//*************************SAVE INFO

		gdLevel = PlayerPrefs.GetInt ("gdLevel");
		totalDistance1 = PlayerPrefs.GetFloat ("TotalDistance1");

		bbLevel = PlayerPrefs.GetInt ("bbLevel");
		rdLevel = PlayerPrefs.GetInt ("rdLevel");
		dnLevel = PlayerPrefs.GetInt ("dnLevel");
		ygLevel = PlayerPrefs.GetInt ("ygLevel");
		cyLevel = PlayerPrefs.GetInt ("cyLevel");

		totalDistance2 = PlayerPrefs.GetFloat ("TotalDistance2");
		totalDistance3 = PlayerPrefs.GetFloat ("TotalDistance3");
		totalDistance4 = PlayerPrefs.GetFloat ("TotalDistance4");
		totalDistance5 = PlayerPrefs.GetFloat ("TotalDistance5");
		totalDistance6 = PlayerPrefs.GetFloat ("TotalDistance6");
	}

	public void Start ()
	{ 
		D1=100;
		D2=250;
		D3=500;
		D4=1000;
		D5=2000;
		D6=4000;
		D7=8000;
		D8=12000;
		D9=16000;
		D10=20000;

		// -1 is never a scroll index, so the first Update after Start always draws the panel.
		TempScroll = -1;
	}
	
	public void Update ()
	{
		if (TempScroll != Menu1.scrollPlus) 
		{
			UpdateScroll ();
		}
	}

	public void UpdateScroll ()
	{
		TempScroll = Menu1.scrollPlus;

		// For an index outside 0 to 5 no block matches, and the distance, level and text from the
		// previous draw are kept.
		if (Menu1.scrollPlus == 0) 
		{
			TempDistance = totalDistance1;
			TempLevel = gdLevel;
			CharacterInfoUI.text = "GreenDragon, the youngest of the dragons. For a young learner he posseses great overall cababilities and has lots of potential when upgraded.";
		}

		if (Menu1.scrollPlus == 1) 
		{
			TempDistance = totalDistance2;
			TempLevel = bbLevel;
			CharacterInfoUI.text = "Bobby is not a shooter, but what he lacks in firepower he makes up in health and strong flying.";
		}
		
		if (Menu1.scrollPlus == 2) 
		{
			TempDistance = totalDistance3;
			TempLevel = rdLevel;
			CharacterInfoUI.text = "Shredder is one of the rare dragons that are able to master every skill, he doesn't specialize in one thing but prefers to have a wide range of skills";
		}
		
		if (Menu1.scrollPlus == 3) 
		{
			TempDistance = totalDistance4;
			TempLevel = dnLevel;
			CharacterInfoUI.text = "Good at deflecting damage, not so good in shooting, a sure step up from the average dragon";
		}
		
		if (Menu1.scrollPlus == 4) 
		{
			TempDistance = totalDistance5;
			TempLevel = ygLevel;
			CharacterInfoUI.text = "The toughest dragon around, has strong power and health, can be a serious threat to any of the bosses";
		}
		
		if (Menu1.scrollPlus == 5) 
		{
			TempDistance = totalDistance6;
			TempLevel = cyLevel;
			CharacterInfoUI.text = "The dominator, can eliminate any enimies in his path with a blink of an eye, and when upgraded he is undefeated";
		}

		//3. Common Calculations for CharacterInfo

		if (TempLevel == 0) //x
		{
			TempDistance1 = 0;
			TempDistance2 = D1;
		}

		if (TempLevel == 1) //1
		{
			TempDistance1 = D1;
			TempDistance2 = D2;
		}
		
		if (TempLevel == 2) //2
		{
			TempDistance1 = D2;
			TempDistance2 = D3;
		}
		
		if (TempLevel == 3) //3
		{
			TempDistance1 = D3;
			TempDistance2 = D4;
		}
		
		if (TempLevel == 4) //4
		{
			TempDistance1= D4;
			TempDistance2= D5;
		}
		
		if (TempLevel == 5) //5
		{
			TempDistance1= D5;
			TempDistance2= D6;
		}
		
		if (TempLevel == 6) //6
		{
			TempDistance1= D6;
			TempDistance2= D7;
		}
		
		if (TempLevel == 7) //7
		{
			TempDistance1= D7;
			TempDistance2= D8;
		}
		
		if (TempLevel == 8) //8
		{
			TempDistance1= D8;
			TempDistance2= D9;
		}
		
		if (TempLevel == 9) //9
		{
			TempDistance1= D9;
			TempDistance2= D10;
		}
		
		if (TempLevel == 10) //10
		{
			// Level 10 has no higher threshold, so both bounds are D10.
			TempDistance1= D10;
			TempDistance2= D10;
		}

		// Gives the fraction of the way from the current threshold to the next. For example, level
		// 2 at 300 m gives (300 - 250) / (500 - 250) = 0.2. Image.fillAmount clamps the value to
		// the range 0 to 1.
		TempDistanceCalc = (TempDistance - TempDistance1) / (TempDistance2 - TempDistance1);
		ProgressBar.fillAmount = TempDistanceCalc;
		
		//4. Updating Text

		TempLevelUI.text = TempLevel.ToString ();
		TempNextLevelUI.text = (TempLevel+1).ToString ();
		// Level 2 at 299.6 m shows "300M / 500M", because format "0" rounds to whole metres.
		DistanceTravelledUI.text = (TempDistance.ToString("0"))+ "M / " + TempDistance2.ToString () + "M";
		
		LevelIconUI.text = "Lv." + TempLevel.ToString ();
	}
}
