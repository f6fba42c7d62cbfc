/*
 * Runs a character-select menu over six characters. Start loads the saved currency, level,
 * selection and purchase flags from PlayerPrefs and turns the saved character number (1–6) into
 * the scroll index scrollPlus (0–5). UpdateScroll redraws the shown character's model, name,
 * price, lock and buy state, pedestal and five stat bars. It runs on a 0.8 s repeating timer, and
 * from Update whenever scrollPlus or character differs from the cached TempScroll and TempChar.
 * Button handlers move scrollPlus, which Update clamps to 0–5. onBuyCharacter and selectChar save
 * purchases and the selection, relying on price, code and GotMoney from the latest UpdateScroll.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Menu1 : MonoBehaviour
{

	/// <summary>
	/// Index of the character on display, 0 to 5, one less than the character number selectChar
	/// maps it to. It is static, so one value is shared by all instances.
	/// </summary>
	[System.NonSerialized]
	public static int scrollPlus;

	/// <summary>
	/// Saved selected character, 1 to 6. It reads 0 only before the first selection, which Start
	/// turns into 1.
	/// </summary>
	public int character;
	/// <summary>
	/// Spendable balance read from and written back to the TotalScore key. Buying subtracts from it
	/// and AdCoins adds to it.
	/// </summary>
	[System.NonSerialized]
	public static int MenuScore;
	public Text MenuScoreUI;
	public Text MenuScore1UI;
	/// <summary>
	/// Read from the TotalPlayerScore key and only displayed here.
	/// </summary>
	public float MenuTotalPlayerScore;
	public Text MenuTotalPlayerScoreUI;
	public Text MenuTotalPlayerScore1UI;


	public string cName;
	public Text cNameUI;

	/// <summary>
	/// Each stat has a pair of fields. The field ending in 0 holds the raw value from the upgrade
	/// tables, and this field holds that value divided by a fixed scale, used as the bar's 0–1
	/// fill. The other four stats follow the same pattern.
	/// </summary>
	public float speedStat;
	public Text speedStatUI;
	public float speedStat0;

	public float powerStat;
	public Text powerStatUI;
	public float powerStat0;

	public float healthStat;
	public Text healthStatUI;
	public float healthStat0;

	public float boostStat;
	public Text boostStatUI;
	public float boostStat0;

	public float fpStat;
	public Text fpStatUI;
	public float fpStat0;


	/// <summary>
	/// Models for indices 0 to 5 in this order: greenDragon, blueBob, redDragon, dino, yG, cyan.
	/// UpdateScroll activates only the one on display.
	/// </summary>
	public GameObject greenDragon;
	public GameObject blueBob;
	public GameObject dino;
	public GameObject redDragon;
	public GameObject yG;
	public GameObject cyan;

	public Image speedBar;
	public Image powerBar;
	public Image healthBar;
	public Image boostBar;
	public Image fpBar;

	/// <summary>
	/// The shown character counts as unlocked when PlayerLevel is at least its reqPlayerLevel.
	/// </summary>
	public int PlayerLevel;
	public int reqPlayerLevel;
	public bool unlocked;
	/// <summary>
	/// levelNeeded holds the level notice text. block stays active for the shown character until it
	/// is bought.
	/// </summary>
	public GameObject levelNeeded;
	public Text levelNeededUI;
	public GameObject block;

	/// <summary>
	/// price and code describe the character on display and are set by UpdateScroll. code equals
	/// scrollPlus + 1 and tells onBuyCharacter which purchase flag to set. GotMoney records whether
	/// MenuScore covered price at the last UpdateScroll.
	/// </summary>
	public int price;
	public Text priceUI;
	public int code;
	public bool GotMoney;

	/// <summary>
	/// Purchase flags for characters 2–6, 1 when bought and 0 otherwise, mirrored in PlayerPrefs
	/// keys of the same names. Character 1 has no flag because it needs none.
	/// </summary>
	public int Char2Purchased;
	public int Char3Purchased;
	public int Char4Purchased;
	public int Char5Purchased;
	public int Char6Purchased;

	/// <summary>
	/// Green and red buy images, swapped by UpdateScroll depending on whether MenuScore covers
	/// price.
	/// </summary>
	public GameObject buyGreen;
	public GameObject buyRed;

	public GameObject buyButton;
	public GameObject infoPanel;

	/// <summary>
	/// Pedestal markers, of which UpdateScroll leaves exactly one active. Green marks the selected
	/// character, yellow one that is owned but not selected, and red one that is locked or not yet
	/// bought.
	/// </summary>
	public GameObject podG;
	public GameObject podY;
	public GameObject podR;
	public GameObject Customize;

	public GameObject StatList;

	//sounds
	public AudioClip ClipChSelect;
	public AudioClip ClipClick;
	public AudioClip ClipBuy;
	public AudioSource AudioChSelect;
	public AudioSource AudioClick;
	public AudioSource AudioBuy;
	
	/// <summary>
	/// Ad reward buttons, shown only while the MenuCoins incentivized ad is available.
	/// </summary>
	public GameObject AdCoins1;
	public GameObject AdCoins2;

	/// <summary>
	/// Values of scrollPlus and character at the last redraw. Update compares against them to
	/// decide whether to call UpdateScroll.
	/// </summary>
	public int TempScroll;
	public int TempChar;

	/// <summary>
	/// Creates the three sound sources before Start runs, because Start can call selectChar, which
	/// plays AudioChSelect.
	/// </summary>
	public void Awake(){
		AudioChSelect = AddAudio(ClipChSelect, false, false, 1.0f);
		AudioClick = AddAudio(ClipClick, false, false, 1.0f);
		AudioBuy = AddAudio(ClipBuy, false, false, 1.0f);
	}
	
	public void Start ()
	{
		// Time scale and listener volume are global and carry over between scenes, so both are set
		// back to normal here.
		Time.timeScale = 1;
		AudioListener.volume = 1.0f;
		// GetInt returns 0 for a missing key, so a first launch reads character 0, a zero balance
		// and no purchases.
		character = PlayerPrefs.GetInt ("character");
		MenuScore = PlayerPrefs.GetInt ("TotalScore");
		MenuTotalPlayerScore = PlayerPrefs.GetFloat("TotalPlayerScore");

		PlayerLevel = PlayerPrefs.GetInt ("PlayerLevel");

		Char2Purchased = PlayerPrefs.GetInt ("Char2Purchased");
		Char3Purchased = PlayerPrefs.GetInt ("Char3Purchased");
		Char4Purchased = PlayerPrefs.GetInt ("Char4Purchased");
		Char5Purchased = PlayerPrefs.GetInt ("Char5Purchased");
		Char6Purchased = PlayerPrefs.GetInt ("Char6Purchased");

		// Maps the character number to the scroll index (character - 1). Character 0 shows index 0
		// and selects it, which stores character 1. A value outside 0–6 leaves scrollPlus
		// unchanged.
		if (character == 0) {
			scrollPlus = 0;
			selectChar ();
		}
		if (character == 1) {
			scrollPlus = 0;
		}
		if (character == 2) {
			scrollPlus = 1;
		}
		if (character == 3) {
			scrollPlus = 2;
		}
		if (character == 4) {
			scrollPlus = 3;
		}
		if (character == 5) {
			scrollPlus = 4;
		}
		if (character == 6) {
			scrollPlus = 5;
		}
		
		// Clears the static game-over flags of the six character classes each time this menu
		// starts.
		GreenDragon.GameOver1 = false;
		BlueBob.GameOver2 = false;
		RedDragon.GameOver3 = false;
		Dino.GameOver4 = false;
		YG.GameOver5 = false;
		Cyan.GameOver6 = false;


		// Redraws every 0.8 s with no initial delay. This periodic pass is what refreshes the
		// display after a purchase or an ad reward, because those change neither scrollPlus nor
		// character.
		InvokeRepeating ("UpdateScroll", 0, 0.8f);
		// 10 matches no scroll index or character, so the first Update always finds a difference
		// and redraws.
		TempScroll = 10;
		TempChar = 10;

	}

	public void Update ()
	{
		// This check runs before the clamp below. A value pushed to 6 or -1 by onRight or onLeft
		// is first drawn with no matching scroll branch, leaving the previous character's data on
		// screen. It is clamped afterwards, and the next frame sees the mismatch and redraws.
		if ((TempScroll != scrollPlus) || (TempChar != character))
			UpdateScroll ();

		// Polled every frame, so the coin buttons appear and disappear as ad availability changes.
		if (Heyzap.HZIncentivizedAd.IsAvailable ("MenuCoins")) {
			AdCoins1.SetActive (true);
			AdCoins2.SetActive (true);
		} else {
			AdCoins1.SetActive (false);
			AdCoins2.SetActive (false);
		}
		
		if (scrollPlus < 0)
			scrollPlus = 0;
		if (scrollPlus > 5)
			scrollPlus = 5;
	}

	/// <summary>
	/// There is no bounds check here; Update clamps scrollPlus into 0–5, and the changed value
	/// alone triggers a redraw.
	/// </summary>
	public void onRight ()
	{
		scrollPlus++;
		AudioClick.Play ();
	}

	public void onLeft ()
	{
		scrollPlus--;
		AudioClick.Play ();
	}

	/// <summary>
	/// Jump straight to the first or second character without a click sound.
	/// </summary>
	public void onScroll0 ()
	{
		scrollPlus = 0;
	}

	public void onScroll1 ()
	{
		scrollPlus = 1;
	}

	/// <summary>
	/// Buys the character on display when the last redraw found enough money and the balance still
	/// covers price. code picks the flag: 2–6 each match a branch, while code 1 (price 0) matches
	/// none, so nothing is spent. Example: MenuScore 1200 on Bobby (code 2, price 1000) leaves 200
	/// and sets Char2Purchased to 1, and both keys are saved. The screen changes at the next timer
	/// redraw.
	/// </summary>
	public void onBuyCharacter ()
	{

		if (GotMoney == true && MenuScore >= price) {
				if (code == 2) {
					MenuScore = MenuScore - price;
					AudioBuy.Play ();
					Char2Purchased = 1;
					PlayerPrefs.SetInt ("Char2Purchased", Char2Purchased);
					PlayerPrefs.Save ();
					PlayerPrefs.SetInt ("TotalScore", MenuScore);
					PlayerPrefs.Save ();
				}
				if (code == 3) {
					MenuScore = MenuScore - price;
					AudioBuy.Play ();
					Char3Purchased = 1;
					PlayerPrefs.SetInt ("Char3Purchased", Char3Purchased);
					PlayerPrefs.Save ();
					PlayerPrefs.SetInt ("TotalScore", MenuScore);
					PlayerPrefs.Save ();
				}
				if (code == 4) {
					MenuScore = MenuScore - price;
					AudioBuy.Play ();
					Char4Purchased = 1;
					PlayerPrefs.SetInt ("Char4Purchased", Char4Purchased);
					PlayerPrefs.Save ();
					PlayerPrefs.SetInt ("TotalScore", MenuScore);
					PlayerPrefs.Save ();
				}
				if (code == 5) {
					MenuScore = MenuScore - price;
					AudioBuy.Play ();
					Char5Purchased = 1;
					PlayerPrefs.SetInt ("Char5Purchased", Char5Purchased);
					PlayerPrefs.Save ();
					PlayerPrefs.SetInt ("TotalScore", MenuScore);
					PlayerPrefs.Save ();
				}
				if (code == 6) {
					MenuScore = MenuScore - price;
					AudioBuy.Play ();
					Char6Purchased = 1;
					PlayerPrefs.SetInt ("Char6Purchased", Char6Purchased);
					PlayerPrefs.Save ();
					PlayerPrefs.SetInt ("TotalScore", MenuScore);
					PlayerPrefs.Save ();
				}
		}
	}

	/// <summary>
	/// Application.Quit is ignored when running in the Unity editor.
	/// </summary>
	public void onExit ()
	{
		Application.Quit ();
	}

	public void getCoins ()
	{
		
	}
	
	/// <summary>
	/// Adds a fixed 250 to the balance and saves it. The shown total updates at the next timer
	/// redraw.
	/// </summary>
	public void AdCoins ()
	{
		MenuScore = MenuScore + 250;
		PlayerPrefs.SetInt ("TotalScore", MenuScore);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Turns the displayed index into a character number (scrollPlus + 1) and saves it, but only
	/// for index 0 or an owned character. Otherwise character stays as it was, although the select
	/// sound still plays. A changed character makes Update redraw the pedestals.
	/// </summary>
	public void selectChar ()
	{
		AudioChSelect.Play ();
		if (scrollPlus == 0) {
			character = 1;
			PlayerPrefs.SetInt ("character", character);
			PlayerPrefs.Save ();
		}

		if ((scrollPlus == 1) && (Char2Purchased == 1)) {
			character = 2;
			PlayerPrefs.SetInt ("character", character);
			PlayerPrefs.Save ();
		}

		if ((scrollPlus == 2) && (Char3Purchased == 1)) {
			character = 3;
			PlayerPrefs.SetInt ("character", character);
			PlayerPrefs.Save ();
		}
		if ((scrollPlus == 3) && (Char4Purchased == 1)) {
			character = 4;
			PlayerPrefs.SetInt ("character", character);
			PlayerPrefs.Save ();
		}
		if ((scrollPlus == 4) && (Char5Purchased == 1)) {
			character = 5;
			PlayerPrefs.SetInt ("character", character);
			PlayerPrefs.Save ();
		}
		if ((scrollPlus == 5) && (Char6Purchased == 1)) {
			character = 6;
			PlayerPrefs.SetInt ("character", character);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Adds a new AudioSource component to this GameObject with the given clip and settings, and
	/// returns it. Each call adds another component.
	/// </summary>
	public AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource newAudio = (AudioSource)gameObject.AddComponent (typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}

	public void UpdateScroll ()
	{
	
		// Records the state being drawn first, so Update stops requesting redraws until scrollPlus
		// or character changes again.
		TempScroll = scrollPlus;
		TempChar = character;
		// price here still holds the value from the previous call, since the branches below assign
		// the new one. GotMoney and the buy images therefore match the shown character from the
		// following call on.
		if (MenuScore >= price) {
			GotMoney = true;
			buyGreen.SetActive (true);
			buyRed.SetActive (false);
		}
		if (MenuScore < price) {
			GotMoney = false;
			buyGreen.SetActive (false);
			buyRed.SetActive (true);
		}

		// Index 0 is always owned: there is no level check, the price is 0, and the buy button,
		// block and level notice are hidden. Only the pedestal depends on whether it is the
		// selected character.
		if (scrollPlus == 0) {
			greenDragon.SetActive (true);
			blueBob.SetActive (false);
			dino.SetActive (false);
			redDragon.SetActive (false);
			yG.SetActive (false);
			cyan.SetActive (false);
			cName = "Drago";
			reqPlayerLevel = 0;
			code = 1;
			price = 0;
			buyButton.SetActive (false);
			block.SetActive (false);
			levelNeeded.SetActive (false);
			
			if (character == 1) {
				podR.SetActive (false);
				podY.SetActive(false);
				podG.SetActive(true);
				Customize.SetActive(true);
			}
			if (character != 1){
				podR.SetActive (false);
				podY.SetActive(true);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			// Upgrade levels 0–3 (0–4 for the FP stat) pick a raw stat value. A level outside
			// those ranges leaves the previous value in place. Every branch repeats this layout
			// with its own table.
			if (Upgrade1.currentWings1 == 0)
				speedStat0 = 5;
			if (Upgrade1.currentWings1 == 1)
				speedStat0 = 6;
			if (Upgrade1.currentWings1 == 2)
				speedStat0 = 8;
			if (Upgrade1.currentWings1 == 3)
				speedStat0 = 9;

			if (Upgrade1.currentPower1 == 0)
				powerStat0 = 15;
			if (Upgrade1.currentPower1 == 1)
				powerStat0 = 17;
			if (Upgrade1.currentPower1 == 2)
				powerStat0 = 19;
			if (Upgrade1.currentPower1 == 3)
				powerStat0 = 21;

			if (Upgrade1.currentArmor1 == 0)
				healthStat0 = 2.5f;
			if (Upgrade1.currentArmor1 == 1)
				healthStat0 = 3.5f;
			if (Upgrade1.currentArmor1 == 2)
				healthStat0 = 4.5f;
			if (Upgrade1.currentArmor1 == 3)
				healthStat0 = 5;

			if (Upgrade1.currentJet1 == 0)
				boostStat0 = 8;
			if (Upgrade1.currentJet1 == 1)
				boostStat0 = 11;
			if (Upgrade1.currentJet1 == 2)
				boostStat0 = 14;
			if (Upgrade1.currentJet1 == 3)
				boostStat0 = 16;

			if (Upgrade1.currentFP1 == 0)
				fpStat0 = 0.2f;
			if (Upgrade1.currentFP1 == 1)
				fpStat0 = 0.3f;
			if (Upgrade1.currentFP1 == 2)
				fpStat0 = 0.4f;
			if (Upgrade1.currentFP1 == 3)
				fpStat0 = 0.5f;
			if (Upgrade1.currentFP1 == 4)
				fpStat0 = 0.6f;
		}
		

		// Indices 1–5 share one pattern: the level gate first, then the purchase state. Locked
		// shows block and the level notice with no buy button. Unlocked but unbought shows the buy
		// button with block still active. Bought hides both, with the green pedestal and Customize
		// shown only when this is the selected character.
		if (scrollPlus == 1) {
			greenDragon.SetActive (false);
			blueBob.SetActive (true);
			dino.SetActive (false);
			redDragon.SetActive (false);
			yG.SetActive (false);
			cyan.SetActive (false);
			cName = "Bobby";
			reqPlayerLevel = 1;
			code = 2;
			price = 1000;
			// Example: PlayerLevel 0 against reqPlayerLevel 1 gives unlocked false, so the notice
			// reads "Unlocked at Lv. 1".
			if (PlayerLevel < reqPlayerLevel)
				unlocked = false;
			if (PlayerLevel >= reqPlayerLevel)
				unlocked = true;
			if (unlocked == false)
				levelNeeded.SetActive (true);
			if (unlocked)
				levelNeeded.SetActive (false);

			if (unlocked == false) {
				buyButton.SetActive (false);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}

			// Checked after the locked case, and the two bought cases come last. A set purchase
			// flag therefore decides the pedestal even when the level gate failed.
			if (unlocked && (Char2Purchased == 0)) {
				buyButton.SetActive (true);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			if ((Char2Purchased) == 1 && (character == 2)) {
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(false);
				podG.SetActive(true);
				Customize.SetActive (true);
			}
			if ((Char2Purchased) == 1 && (character != 2)){
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(true);
				podG.SetActive(false);
				Customize.SetActive (false);
			}

			if (Upgrade2.currentWings2 == 0)
				speedStat0 = 7;
			if (Upgrade2.currentWings2 == 1)
				speedStat0 = 11;
			if (Upgrade2.currentWings2 == 2)
				speedStat0 = 17;
			if (Upgrade2.currentWings2 == 3)
				speedStat0 = 22;

			if (Upgrade2.currentPower2 == 0)
				powerStat0 = 18;
			if (Upgrade2.currentPower2 == 1)
				powerStat0 = 20;
			if (Upgrade2.currentPower2 == 2)
				powerStat0 = 22;
			if (Upgrade2.currentPower2 == 3)
				powerStat0 = 23;

			if (Upgrade2.currentArmor2 == 0)
				healthStat0 = 3.5f;
			if (Upgrade2.currentArmor2 == 1)
				healthStat0 = 4.5f;
			if (Upgrade2.currentArmor2 == 2)
				healthStat0 = 5.5f;
			if (Upgrade2.currentArmor2 == 3)
				healthStat0 = 7;

			if (Upgrade2.currentJet2 == 0)
				boostStat0 = 7;
			if (Upgrade2.currentJet2 == 1)
				boostStat0 = 10;
			if (Upgrade2.currentJet2 == 2)
				boostStat0 = 12;
			if (Upgrade2.currentJet2 == 3)
				boostStat0 = 14;

			if (Upgrade2.currentFP2 == 0)
				fpStat0 = 0.0f;
			if (Upgrade2.currentFP2 == 1)
				fpStat0 = 0.1f;
			if (Upgrade2.currentFP2 == 2)
				fpStat0 = 0.2f;
			if (Upgrade2.currentFP2 == 3)
				fpStat0 = 0.3f;
			if (Upgrade2.currentFP2 == 4)
				fpStat0 = 0.4f;
		}
		

		// Shredder needs level 2 and costs 15000; code 3 makes a purchase set Char3Purchased.
		if (scrollPlus == 2) {
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (true);
			dino.SetActive (false);
			yG.SetActive (false);
			cyan.SetActive (false);
			cName = "Shredder";
			reqPlayerLevel = 2;
			code = 3;
			price = 15000;
			if (PlayerLevel < reqPlayerLevel)
				unlocked = false;
			if (PlayerLevel >= reqPlayerLevel)
				unlocked = true;
			if (unlocked == false)
				levelNeeded.SetActive (true);
			if (unlocked)
				levelNeeded.SetActive (false);

			
			if (unlocked == false) {
				buyButton.SetActive (false);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			
			if (unlocked && (Char3Purchased == 0)) {
				buyButton.SetActive (true);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			if ((Char3Purchased) == 1 && (character == 3)) {
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(false);
				podG.SetActive(true);
				Customize.SetActive (true);
			}
			if ((Char3Purchased) == 1 && (character != 3)){
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(true);
				podG.SetActive(false);
				Customize.SetActive (false);
			}

			if (Upgrade3.currentWings3 == 0)
				speedStat0 = 5;
			if (Upgrade3.currentWings3 == 1)
				speedStat0 = 6;
			if (Upgrade3.currentWings3 == 2)
				speedStat0 = 8;
			if (Upgrade3.currentWings3 == 3)
				speedStat0 = 9;

			if (Upgrade3.currentPower3 == 0)
				powerStat0 = 17;
			if (Upgrade3.currentPower3 == 1)
				powerStat0 = 19;
			if (Upgrade3.currentPower3 == 2)
				powerStat0 = 21;
			if (Upgrade3.currentPower3 == 3)
				powerStat0 = 23;

			if (Upgrade3.currentArmor3 == 0)
				healthStat0 = 2f;
			if (Upgrade3.currentArmor3 == 1)
				healthStat0 = 3f;
			if (Upgrade3.currentArmor3 == 2)
				healthStat0 = 4f;
			if (Upgrade3.currentArmor3 == 3)
				healthStat0 = 5;

			if (Upgrade3.currentJet3 == 0)
				boostStat0 = 10;
			if (Upgrade3.currentJet3 == 1)
				boostStat0 = 13;
			if (Upgrade3.currentJet3 == 2)
				boostStat0 = 16;
			if (Upgrade3.currentJet3 == 3)
				boostStat0 = 20;

			if (Upgrade3.currentFP3 == 0)
				fpStat0 = 0.4f;
			if (Upgrade3.currentFP3 == 1)
				fpStat0 = 0.5f;
			if (Upgrade3.currentFP3 == 2)
				fpStat0 = 0.6f;
			if (Upgrade3.currentFP3 == 3)
				fpStat0 = 0.7f;
			if (Upgrade3.currentFP3 == 4)
				fpStat0 = 0.8f;
		}

		// Dino needs level 3 and costs 20000; code 4 makes a purchase set Char4Purchased.
		if (scrollPlus == 3) {
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (true);
			yG.SetActive (false);
			cyan.SetActive (false);
			cName = "Dino";
			reqPlayerLevel = 3;
			code = 4;
			price = 20000;
			if (PlayerLevel < reqPlayerLevel)
				unlocked = false;
			if (PlayerLevel >= reqPlayerLevel)
				unlocked = true;
			if (unlocked == false)
				levelNeeded.SetActive (true);
			if (unlocked)
				levelNeeded.SetActive (false);

			if (unlocked == false) {
				buyButton.SetActive (false);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			
			if (unlocked && (Char4Purchased == 0)) {
				buyButton.SetActive (true);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			if ((Char4Purchased) == 1 && (character == 4)) {
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(false);
				podG.SetActive(true);
				Customize.SetActive (true);
			}
			if ((Char4Purchased) == 1 && (character != 4)){
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(true);
				podG.SetActive(false);
				Customize.SetActive (false);
			}

			if (Upgrade4.currentWings4 == 0)
				speedStat0 = 7;
			if (Upgrade4.currentWings4 == 1)
				speedStat0 = 11;
			if (Upgrade4.currentWings4 == 2)
				speedStat0 = 17;
			if (Upgrade4.currentWings4 == 3)
				speedStat0 = 22;
			
			if (Upgrade4.currentPower4 == 0)
				powerStat0 = 19;
			if (Upgrade4.currentPower4 == 1)
				powerStat0 = 21;
			if (Upgrade4.currentPower4 == 2)
				powerStat0 = 23;
			if (Upgrade4.currentPower4 == 3)
				powerStat0 = 24;
			
			if (Upgrade4.currentArmor4 == 0)
				healthStat0 = 3.5f;
			if (Upgrade4.currentArmor4 == 1)
				healthStat0 = 4.5f;
			if (Upgrade4.currentArmor4 == 2)
				healthStat0 = 5.5f;
			if (Upgrade4.currentArmor4 == 3)
				healthStat0 = 7;
			
			if (Upgrade4.currentJet4 == 0)
				boostStat0 = 9;
			if (Upgrade4.currentJet4 == 1)
				boostStat0 = 12;
			if (Upgrade4.currentJet4 == 2)
				boostStat0 = 15;
			if (Upgrade4.currentJet4 == 3)
				boostStat0 = 18;
			
			if (Upgrade4.currentFP4 == 0)
				fpStat0 = 0.1f;
			if (Upgrade4.currentFP4 == 1)
				fpStat0 = 0.2f;
			if (Upgrade4.currentFP4 == 2)
				fpStat0 = 0.3f;
			if (Upgrade4.currentFP4 == 3)
				fpStat0 = 0.4f;
			if (Upgrade4.currentFP4 == 4)
				fpStat0 = 0.5f;
		}

		// TUFF needs level 4 and costs 30000; code 5 makes a purchase set Char5Purchased.
		if (scrollPlus == 4) {
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (false);
			yG.SetActive (true);
			cyan.SetActive (false);
			cName = "TUFF";
			reqPlayerLevel = 4;
			code = 5;
			price = 30000;
			if (PlayerLevel < reqPlayerLevel)
				unlocked = false;
			if (PlayerLevel >= reqPlayerLevel)
				unlocked = true;
			if (unlocked == false)
				levelNeeded.SetActive (true);
			if (unlocked)
				levelNeeded.SetActive (false);
			
			if (unlocked == false) {
				buyButton.SetActive (false);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			
			if (unlocked && (Char5Purchased == 0)) {
				buyButton.SetActive (true);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			if ((Char5Purchased) == 1 && (character == 5)) {
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(false);
				podG.SetActive(true);
				Customize.SetActive (true);
			}
			if ((Char5Purchased) == 1 && (character != 5)){
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(true);
				podG.SetActive(false);
				Customize.SetActive (false);
			}

			if (Upgrade5.currentWings5 == 0)
				speedStat0 = 7;
			if (Upgrade5.currentWings5 == 1)
				speedStat0 = 11;
			if (Upgrade5.currentWings5 == 2)
				speedStat0 = 17;
			if (Upgrade5.currentWings5 == 3)
				speedStat0 = 22;
			
			if (Upgrade5.currentPower5 == 0)
				powerStat0 = 20;
			if (Upgrade5.currentPower5 == 1)
				powerStat0 = 22;
			if (Upgrade5.currentPower5 == 2)
				powerStat0 = 24;
			if (Upgrade5.currentPower5 == 3)
				powerStat0 = 27;
			
			if (Upgrade5.currentArmor5 == 0)
				healthStat0 = 5;
			if (Upgrade5.currentArmor5 == 1)
				healthStat0 = 6.5f;
			if (Upgrade5.currentArmor5 == 2)
				healthStat0 = 8.5f;
			if (Upgrade5.currentArmor5 == 3)
				healthStat0 = 10;
			
			if (Upgrade5.currentJet5 == 0)
				boostStat0 = 4;
			if (Upgrade5.currentJet5 == 1)
				boostStat0 = 6;
			if (Upgrade5.currentJet5 == 2)
				boostStat0 = 8;
			if (Upgrade5.currentJet5 == 3)
				boostStat0 = 10;
			
			if (Upgrade5.currentFP5 == 0)
				fpStat0 = 0.3f;
			if (Upgrade5.currentFP5 == 1)
				fpStat0 = 0.4f;
			if (Upgrade5.currentFP5 == 2)
				fpStat0 = 0.5f;
			if (Upgrade5.currentFP5 == 3)
				fpStat0 = 0.6f;
			if (Upgrade5.currentFP5 == 4)
				fpStat0 = 0.7f;
		}

		// Mighty needs level 5 and costs 50000; code 6 makes a purchase set Char6Purchased.
		if (scrollPlus == 5) {
			greenDragon.SetActive (false);
			blueBob.SetActive (false);
			redDragon.SetActive (false);
			dino.SetActive (false);
			yG.SetActive (false);
			cyan.SetActive (true);
			cName = "Mighty";
			reqPlayerLevel = 5;
			code = 6;
			price = 50000;
			if (PlayerLevel < reqPlayerLevel)
				unlocked = false;
			if (PlayerLevel >= reqPlayerLevel)
				unlocked = true;
			if (unlocked == false)
				levelNeeded.SetActive (true);
			if (unlocked)
				levelNeeded.SetActive (false);
			
			if (unlocked == false) {
				buyButton.SetActive (false);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			
			if (unlocked && (Char6Purchased == 0)) {
				buyButton.SetActive (true);
				block.SetActive (true);
				podR.SetActive(true);
				podY.SetActive(false);
				podG.SetActive(false);
				Customize.SetActive(false);
			}
			if ((Char6Purchased) == 1 && (character == 6)) {
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(false);
				podG.SetActive(true);
				Customize.SetActive (true);
			}
			if ((Char6Purchased) == 1 && (character != 6)){
				block.SetActive (false);
				buyButton.SetActive (false);
				podR.SetActive (false);
				podY.SetActive(true);
				podG.SetActive(false);
				Customize.SetActive(false);
			}

			if (Upgrade6.currentWings6 == 0)
				speedStat0 = 7;
			if (Upgrade6.currentWings6 == 1)
				speedStat0 = 11;
			if (Upgrade6.currentWings6 == 2)
				speedStat0 = 17;
			if (Upgrade6.currentWings6 == 3)
				speedStat0 = 22;
			
			if (Upgrade6.currentPower6 == 0)
				powerStat0 = 20;
			if (Upgrade6.currentPower6 == 1)
				powerStat0 = 22;
			if (Upgrade6.currentPower6 == 2)
				powerStat0 = 24;
			if (Upgrade6.currentPower6 == 3)
				powerStat0 = 27;
			
			if (Upgrade6.currentArmor6 == 0)
				healthStat0 = 4;
			if (Upgrade6.currentArmor6 == 1)
				healthStat0 = 5;
			if (Upgrade6.currentArmor6 == 2)
				healthStat0 = 6;
			if (Upgrade6.currentArmor6 == 3)
				healthStat0 = 8;
			
			if (Upgrade6.currentJet6 == 0)
				boostStat0 = 9;
			if (Upgrade6.currentJet6 == 1)
				boostStat0 = 13;
			if (Upgrade6.currentJet6 == 2)
				boostStat0 = 17;
			if (Upgrade6.currentJet6 == 3)
				boostStat0 = 20;
			
			if (Upgrade6.currentFP6 == 0)
				fpStat0 = 0.4f;
			if (Upgrade6.currentFP6 == 1)
				fpStat0 = 0.5f;
			if (Upgrade6.currentFP6 == 2)
				fpStat0 = 0.6f;
			if (Upgrade6.currentFP6 == 3)
				fpStat0 = 0.7f;
			if (Upgrade6.currentFP6 == 4)
				fpStat0 = 0.8f;
		}
		
	
		


		// Divides each raw value by its scale to get the bar fill. Example: Bobby at wings level 2
		// gives 17 / 25 = 0.68. The speed tables top out at 22, so that bar reaches at most 0.88,
		// while the other scales equal their highest table entries (27, 10, 20, 0.8).
		speedStat = speedStat0 / 25;
		powerStat = powerStat0 / 27;
		healthStat = healthStat0 / 10;
		boostStat = boostStat0 / 20;
		fpStat = fpStat0 / 0.8f;

		speedBar.fillAmount = speedStat;
		powerBar.fillAmount = powerStat;
		healthBar.fillAmount = healthStat;
		boostBar.fillAmount = boostStat;
		fpBar.fillAmount = fpStat;

		// Both labels of each pair get the same text. The player score is a float printed with no
		// decimal places.
		MenuScoreUI.text = MenuScore.ToString ();
		MenuScore1UI.text = MenuScore.ToString ();
		MenuTotalPlayerScoreUI.text = MenuTotalPlayerScore.ToString ("0");
		MenuTotalPlayerScore1UI.text = MenuTotalPlayerScore.ToString ("0");

		cNameUI.text = cName;
		priceUI.text = price.ToString ();
		// Rebuilt on every call, even for index 0 where levelNeeded is hidden.
		levelNeededUI.text = "Unlocked at Lv. " + reqPlayerLevel.ToString ();
	}
}
