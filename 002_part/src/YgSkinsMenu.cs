/*
 * Chooses, saves and shows a skin on four sprite renderers. Awake adds an AudioSource for the pick
 * sound. Start reads "Char5Skin" and calls the matching ygSkin method, treating 0 as 1. Each
 * ygSkin method acts only while Menu1.scrollPlus equals 4: it plays the sound, saves its own
 * number under "Char5Skin", then colours Body, Wings1a and Wings2a with the body colour and Tummy
 * with the tummy colour. YgSkins reads the same key, so a pick here sets the skin it paints.
 */
using UnityEngine;
[System.Serializable]
public class YgSkinsMenu : MonoBehaviour {

    public SpriteRenderer Body;
    public SpriteRenderer Tummy;
    public SpriteRenderer Wings1a;
    public SpriteRenderer Wings2a;

    public Vector4 BodyColor;
    public Vector4 TummyColor;

    public float valueR1;
    public float valueG1;
    public float valueB1;
    public float valueR2;
    public float valueG2;
    public float valueB2;
    public float valueR3;
    public float valueG3;
    public float valueB3;
    public int Skin;
    public float TFF;
    /// <summary>
    /// ClipColorPick is the clip that Awake hands to AddAudio.
    /// </summary>
    public AudioClip ClipColorPick;
    /// <summary>
    /// This stays null until Awake runs. Every ygSkin method plays it, so it must exist before
    /// Start's first call.
    /// </summary>
    public AudioSource AudioColorPick;
    public virtual void Awake()
    {

        // Called in Awake so the source exists before Start can call a ygSkin method.
        AudioColorPick = AddAudio(ClipColorPick,false,false,1.0f);

    }

    public virtual void Start()
    {


        // 0 when the key was never saved.
        Skin = PlayerPrefs.GetInt("Char5Skin");
        
        // Set before the calls below. If TFF were still 0 in a ygSkin method, the channels would
        // divide by zero.
        TFF = 255;
        
        // Skin 0 has no method of its own, so it shows skin 1 and, through ygSkin1, saves 1 in
        // place of 0.
        if (Skin == 0)
            ygSkin1();

		// Start goes through the same gate. At load it also plays the pick sound and saves again,
		// and paints nothing unless Menu1.scrollPlus is 4.
		if (Skin == 1)
			ygSkin1();

		if (Skin == 2)
			ygSkin2();

		if (Skin == 3)
			ygSkin3();

		if (Skin == 4)
			ygSkin4();

		if (Skin == 5)
			ygSkin5();

		if (Skin == 6)
			ygSkin6();

		if (Skin == 7)
			ygSkin7();

		if (Skin == 8)
			ygSkin8();

        


    }

    public virtual void ygSkin1()
    {

        // Gate: unless Menu1.scrollPlus is 4 at the call, there is no sound, no save and no colour
        // change.
        if (Menu1.scrollPlus == 4)
        {



            // Skin is updated before saving, so the field and the stored value stay the same.
            Skin = 1;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            // Save writes the pick out at once instead of waiting for the application to quit.
            PlayerPrefs.Save();


            // Channel values 0-255 divided by TFF give 0-1: 215/255 ≈ 0.843.
            valueR1 = (255/TFF);
            valueG1 = (215/TFF);
            valueB1 = (0/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (255/TFF);
            valueG3 = (215/TFF);
            valueB3 = (0/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            // Only four renderers are coloured here, against eight in YgSkins.
            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }


    /// <summary>
    /// Same gate, sound, save and painting as ygSkin1, storing 2.
    /// </summary>
    public virtual void ygSkin2()
    {

        if (Menu1.scrollPlus == 4)
        {


            Skin = 2;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();

            valueR1 = (227/TFF);
            valueG1 = (10/TFF);
            valueB1 = (10/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (227/TFF);
            valueG3 = (10/TFF);
            valueB3 = (10/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }


    /// <summary>
    /// Stores 3. 43/255 ≈ 0.169 and 97/255 ≈ 0.380 for the first two body channels.
    /// </summary>
    public virtual void ygSkin3()
    {

        if (Menu1.scrollPlus == 4)
        {
            Skin = 3;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();


            valueR1 = (43/TFF);
            valueG1 = (97/TFF);
            valueB1 = (255/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (43/TFF);
            valueG3 = (97/TFF);
            valueB3 = (255/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }


    public virtual void ygSkin4()
    {

        if (Menu1.scrollPlus == 4)
        {



            Skin = 4;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();


            valueR1 = (13/TFF);
            valueG1 = (176/TFF);
            valueB1 = (0/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (13/TFF);
            valueG3 = (176/TFF);
            valueB3 = (0/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }


    /// <summary>
    /// Stores 5, with the same steps as ygSkin1.
    /// </summary>
    public virtual void ygSkin5()
    {

        if (Menu1.scrollPlus == 4)
        {


            Skin = 5;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();


            valueR1 = (174/TFF);
            valueG1 = (13/TFF);
            valueB1 = (219/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (174/TFF);
            valueG3 = (13/TFF);
            valueB3 = (219/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }


    public virtual void ygSkin6()
    {

        if (Menu1.scrollPlus == 4)
        {



            Skin = 6;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();


            valueR1 = (255/TFF);
            valueG1 = (153/TFF);
            valueB1 = (0/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (255/TFF);
            valueG3 = (153/TFF);
            valueB3 = (0/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }


    /// <summary>
    /// Stores 7. A 0 channel divides to exactly 0.
    /// </summary>
    public virtual void ygSkin7()
    {

        if (Menu1.scrollPlus == 4)
        {



            Skin = 7;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();

            valueR1 = (0/TFF);
            valueG1 = (202/TFF);
            valueB1 = (255/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (0/TFF);
            valueG3 = (202/TFF);
            valueB3 = (255/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }
    /// <summary>
    /// Stores 8. Three equal channels of 80/255 ≈ 0.314 give a grey body.
    /// </summary>
    public virtual void ygSkin8()
    {

        if (Menu1.scrollPlus == 4)
        {


            Skin = 8;
            AudioColorPick.Play();
            PlayerPrefs.SetInt("Char5Skin", Skin);
            PlayerPrefs.Save();


            valueR1 = (80/TFF);
            valueG1 = (80/TFF);
            valueB1 = (80/TFF);

            valueR2 = (255/TFF);
            valueG2 = (255/TFF);
            valueB2 = (255/TFF);

            valueR3 = (80/TFF);
            valueG3 = (80/TFF);
            valueB3 = (80/TFF);

            BodyColor = new Color(valueR1, valueG1, valueB1, 1);
            TummyColor = new Color(valueR2, valueG2, valueB2, 1);


            Body.color = BodyColor;
            Tummy.color = TummyColor;
            Wings1a.color = BodyColor;
            Wings2a.color = BodyColor;
        }
    }



    /// <summary>
    /// Adds a new AudioSource to this GameObject on each call and returns it configured. Awake
    /// calls it once, so each instance gets one source.
    /// </summary>
    public	virtual	AudioSource AddAudio(AudioClip clip,bool	loop,bool playAwake,float vol)
	{
		// AddComponent(Type) returns a Component, so a cast is needed to reach the AudioSource
		// settings.
		var	newAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		// With playAwake false as Awake passes it, the clip sounds only when a ygSkin method calls
		// Play.
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}


}
