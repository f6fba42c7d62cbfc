/*
 * Runs the perk shop for five perks. Each perk has a tier from 0 to 3, loaded from PlayerPrefs in
 * Start, and UpdatePerk turns the tiers into the next price, a per-tier duration or amount, glow
 * markers, and the price and description texts. The handlers onPerk1 to onPerk5 spend
 * Menu1.MenuScore when it covers the price, raise the tier and save the tier and the remaining
 * score. They then call UpdatePerk and save the new duration, so the stored duration matches the
 * new tier. Update caps each tier at 3 every frame and hides that perk's SP object, and Awake
 * builds the two AudioSources that the handlers play.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PerkUpgrade : MonoBehaviour
{
    public int code;
    public bool GotMoney;

    /// <summary>
    /// Purchased tier of perk 1, from 0 to 3; perks 2 to 5 use the same group of fields. It is read
    /// from "Perk1Level" in Start, raised by onPerk1 and capped at 3 in Update.
    /// </summary>
    public int Perk1Level;
    /// <summary>
    /// Cost of the next tier, recomputed by UpdatePerk from Perk1Level; it is 0 once the tier is 3.
    /// </summary>
    public int Perk1Price;
    public Text Perk1PriceUI;
    public Text Perk1DescUI;
    /// <summary>
    /// Static, so one value is shared by every instance; UpdatePerk sets it per tier and onPerk1
    /// stores it under "Perk1Time".
    /// </summary>
    [System.NonSerialized]
    public static int Perk1Time;
    /// <summary>
    /// Hidden by Update as soon as the tier reaches 3.
    /// </summary>
    public GameObject Perk1SP;
    /// <summary>
    /// One glow object per owned tier; UpdatePerk only ever activates these, never deactivates
    /// them.
    /// </summary>
    public GameObject Perk1Glow1;
    public GameObject Perk1Glow2;
    public GameObject Perk1Glow3;

    public int Perk2Level;
    public int Perk2Price;
    public Text Perk2PriceUI;
    public Text Perk2DescUI;
    [System.NonSerialized]
    public static int Perk2Time;
    public GameObject Perk2SP;
    public GameObject Perk2Glow1;
    public GameObject Perk2Glow2;
    public GameObject Perk2Glow3;

    public int Perk3Level;
    public int Perk3Price;
    public Text Perk3PriceUI;
    public Text Perk3DescUI;
    /// <summary>
    /// A fraction rather than seconds: UpdatePerk sets 0.1 to 1, the description shows it times 100
    /// as a percentage, and onPerk3 saves it with SetFloat.
    /// </summary>
    [System.NonSerialized]
    public static float Perk3Time;
    public GameObject Perk3SP;
    public GameObject Perk3Glow1;
    public GameObject Perk3Glow2;
    public GameObject Perk3Glow3;

    public int Perk4Level;
    public int Perk4Price;
    public Text Perk4PriceUI;
    public Text Perk4DescUI;
    [System.NonSerialized]
    public static int Perk4Time;
    public GameObject Perk4SP;
    public GameObject Perk4Glow1;
    public GameObject Perk4Glow2;
    public GameObject Perk4Glow3;

    public int Perk5Level;
    public int Perk5Price;
    public Text Perk5PriceUI;
    public Text Perk5DescUI;
    [System.NonSerialized]
    public static int Perk5Time;
    public GameObject Perk5SP;
    public GameObject Perk5Glow1;
    public GameObject Perk5Glow2;
    public GameObject Perk5Glow3;

    /// <summary>
    /// pt and NameFrame are kept in opposite active states by onPerkUpgrade.
    /// </summary>
    public GameObject pt;
    public GameObject NameFrame;
    public AudioClip ClipButton;
    public AudioClip ClipBuy;
    public AudioSource AudioButton;
    public AudioSource AudioBuy;

    /// <summary>
    /// Runs before Start and before any button handler, so both sources exist when a handler plays
    /// them.
    /// </summary>
    public void Awake()
    {
        AudioButton = AddAudio(ClipButton, false, false, 1);
        AudioBuy = AddAudio(ClipBuy, false, false, 1);
    }

    public void Start()
    {
        // GetInt returns 0 for a missing key, so a fresh save starts every perk at tier 0.
        Perk1Level = PlayerPrefs.GetInt("Perk1Level");
        Perk2Level = PlayerPrefs.GetInt("Perk2Level");
        Perk3Level = PlayerPrefs.GetInt("Perk3Level");
        Perk4Level = PlayerPrefs.GetInt("Perk4Level");
        Perk5Level = PlayerPrefs.GetInt("Perk5Level");
        // Called after all five levels are loaded, so prices, durations, glows and texts reflect
        // the stored tiers.
        UpdatePerk();
    }

    public void Update()
    {
        // The check is repeated every frame, so a level raised past 3 elsewhere is pulled back to
        // 3 on the next frame.
        if (Perk1Level >= 3)
        {
            Perk1Level = 3;
            Perk1SP.SetActive(false);
        }
        if (Perk2Level >= 3)
        {
            Perk2Level = 3;
            Perk2SP.SetActive(false);
        }
        if (Perk3Level >= 3)
        {
            Perk3Level = 3;
            Perk3SP.SetActive(false);
        }
        if (Perk4Level >= 3)
        {
            Perk4Level = 3;
            Perk4SP.SetActive(false);
        }
        if (Perk5Level >= 3)
        {
            Perk5Level = 3;
            Perk5SP.SetActive(false);
        }
    }

    /// <summary>
    /// Buys the next tier of perk 1. With MenuScore 1500 at tier 0 (price 1000), the balance drops
    /// to 500 and the tier becomes 1. When MenuScore is below the price, nothing happens and no
    /// sound plays.
    /// </summary>
    public void onPerk1()
    {
        if (Menu1.MenuScore >= Perk1Price)
        {
            AudioBuy.Play();
            Perk1Level += 1;
            Menu1.MenuScore -= Perk1Price;
            // The level and score are written before UpdatePerk runs. Perk1Time is written only
            // after it, so the stored value is the new tier's: 20 after going from tier 0 to 1,
            // not the old 10.
            PlayerPrefs.SetInt("Perk1Level", Perk1Level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
            PlayerPrefs.Save();
            UpdatePerk();
            PlayerPrefs.SetInt("Perk1Time", Perk1Time);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Same purchase sequence as onPerk1, using perk 2's price, level and keys.
    /// </summary>
    public void onPerk2()
    {
        if (Menu1.MenuScore >= Perk2Price)
        {
            AudioBuy.Play();
            Perk2Level += 1;
            Menu1.MenuScore -= Perk2Price;
            PlayerPrefs.SetInt("Perk2Level", Perk2Level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
            PlayerPrefs.Save();
            UpdatePerk();
            PlayerPrefs.SetInt("Perk2Time", Perk2Time);
            PlayerPrefs.Save();
        }
    }

    public void onPerk3()
    {
        if (Menu1.MenuScore >= Perk3Price)
        {
            AudioBuy.Play();
            Perk3Level += 1;
            Menu1.MenuScore -= Perk3Price;
            PlayerPrefs.SetInt("Perk3Level", Perk3Level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
            PlayerPrefs.Save();
            UpdatePerk();
            // Perk3Time is a float, so it goes through SetFloat instead of SetInt.
            PlayerPrefs.SetFloat("Perk3Time", Perk3Time);
            PlayerPrefs.Save();
        }
    }

    public void onPerk4()
    {
        if (Menu1.MenuScore >= Perk4Price)
        {
            AudioBuy.Play();
            Perk4Level += 1;
            Menu1.MenuScore -= Perk4Price;
            PlayerPrefs.SetInt("Perk4Level", Perk4Level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
            PlayerPrefs.Save();
            UpdatePerk();
            PlayerPrefs.SetInt("Perk4Time", Perk4Time);
            PlayerPrefs.Save();
        }
    }

    public void onPerk5()
    {
        if (Menu1.MenuScore >= Perk5Price)
        {
            AudioBuy.Play();
            Perk5Level += 1;
            Menu1.MenuScore -= Perk5Price;
            PlayerPrefs.SetInt("Perk5Level", Perk5Level);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("TotalScore", Menu1.MenuScore);
            PlayerPrefs.Save();
            UpdatePerk();
            PlayerPrefs.SetInt("Perk5Time", Perk5Time);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Plays the button sound and flips pt and NameFrame, so exactly one of the two is active after
    /// each call.
    /// </summary>
    public void onPerkUpgrade()
    {
       AudioButton.Play();
       if ( pt.activeSelf)
       {
           pt.SetActive(false);
           NameFrame.SetActive(true);
       }   
        else
       {
           pt.SetActive(true);
           NameFrame.SetActive(false);
       }
    }

    /// <summary>
    /// Adds a new AudioSource component to this GameObject on every call and configures it. Awake
    /// calls it twice, giving separate sources for the button and buy sounds.
    /// </summary>
    public AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        var newAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }

    /// <summary>
    /// Maps each perk's tier to its next price and its duration or amount, and turns on one glow
    /// per owned tier. The five price labels and the description texts are rebuilt at the end.
    /// </summary>
    public void UpdatePerk()
    {
        // The tier checks are independent ifs on exact values, so a level outside 0 to 3 matches
        // none of them and leaves that perk's price and time as they were.
        if (Perk1Level == 0)
        {
            Perk1Price = 1000;
            Perk1Time = 10;
        }

        if (Perk1Level == 1)
        {
            Perk1Price = 4000;
            Perk1Time = 20;
            Perk1Glow1.SetActive(true);
        }

        if (Perk1Level == 2)
        {
            Perk1Price = 9000;
            Perk1Time = 30;
            Perk1Glow1.SetActive(true);
            Perk1Glow2.SetActive(true);
        }

        if (Perk1Level == 3)
        {
            // At the top tier the price is 0 and the duration reaches its largest value, 45
            // seconds.
            Perk1Price = 0;
            Perk1Time = 45;
            Perk1Glow1.SetActive(true);
            Perk1Glow2.SetActive(true);
            Perk1Glow3.SetActive(true);
        }

        if (Perk2Level == 0)
        {
            Perk2Price = 1000;
            Perk2Time = 10;
        }

        if (Perk2Level == 1)
        {
            Perk2Price = 3000;
            Perk2Glow1.SetActive(true);
            Perk2Time = 20;
        }

        if (Perk2Level == 2)
        {
            Perk2Price = 8000;
            Perk2Glow1.SetActive(true);
            Perk2Glow2.SetActive(true);
            Perk2Time = 30;
        }

        if (Perk2Level == 3)
        {
            Perk2Price = 0;
            Perk2Glow1.SetActive(true);
            Perk2Glow2.SetActive(true);
            Perk2Glow3.SetActive(true);
            Perk2Time = 45;
        }

        // Perk 3 uses fractional amounts (0.1, 0.25, 0.5, 1) and higher prices than perks 1 and 2
        // at each tier.
        if (Perk3Level == 0)
        {
            Perk3Price = 2500;
            Perk3Time = .1f;
        }

        if (Perk3Level == 1)
        {
            Perk3Price = 5000;
            Perk3Glow1.SetActive(true);
            Perk3Time = .25f;
        }

        if (Perk3Level == 2)
        {
            Perk3Price = 12000;
            Perk3Glow1.SetActive(true);
            Perk3Glow2.SetActive(true);
            Perk3Time = .5f;
        }

        if (Perk3Level == 3)
        {
            Perk3Price = 0;
            Perk3Glow1.SetActive(true);
            Perk3Glow2.SetActive(true);
            Perk3Glow3.SetActive(true);
            Perk3Time = 1;
        }

        if (Perk4Level == 0)
        {
            Perk4Price = 3000;
            Perk4Time = 8;
        }

        if (Perk4Level == 1)
        {
            Perk4Price = 8000;
            Perk4Glow1.SetActive(true);
            Perk4Time = 15;
        }

        if (Perk4Level == 2)
        {
            Perk4Price = 15000;
            Perk4Glow1.SetActive(true);
            Perk4Glow2.SetActive(true);
            Perk4Time = 25;
        }

        if (Perk4Level == 3)
        {
            Perk4Price = 0;
            Perk4Glow1.SetActive(true);
            Perk4Glow2.SetActive(true);
            Perk4Glow3.SetActive(true);
            Perk4Time = 35;
        }

        if (Perk5Level == 0)
        {
            Perk5Price = 4000;
            Perk5Time = 8;
        }

        if (Perk5Level == 1)
        {
            Perk5Price = 10000;
            Perk5Glow1.SetActive(true);
            Perk5Time = 15;
        }

        if (Perk5Level == 2)
        {
            Perk5Price = 18000;
            Perk5Glow1.SetActive(true);
            Perk5Glow2.SetActive(true);
            Perk5Time = 25;
        }

        if (Perk5Level == 3)
        {
            Perk5Price = 0;
            Perk5Glow1.SetActive(true);
            Perk5Glow2.SetActive(true);
            Perk5Glow3.SetActive(true);
            Perk5Time = 35;
        }

        // The labels are filled after every tier branch has run, so each label shows the price
        // just computed.
        Perk1PriceUI.text = Perk1Price.ToString();
        Perk2PriceUI.text = Perk2Price.ToString();
        Perk3PriceUI.text = Perk3Price.ToString();
        Perk4PriceUI.text = Perk4Price.ToString();
        Perk5PriceUI.text = Perk5Price.ToString();
        Perk1DescUI.text = "Don't receive any damage. Lasts " + Perk1Time + " seconds when picked up";
        Perk2DescUI.text = "Shrink any bomb in your way and avoid them easier. Lasts " + Perk2Time + " seconds when picked up";
        // The fraction is scaled for display: at tier 1, 0.25 * 100 shows as "25%".
        Perk3DescUI.text = "Increases your health by " + Perk3Time * 100 + "% when picked up";
        Perk4DescUI.text = "Double up on coins and points. Lasts " + Perk4Time + " seconds when picked up";
        Perk5DescUI.text = "Triple up on coins and points. Lasts " + Perk5Time + " seconds when picked up";

    }
}
