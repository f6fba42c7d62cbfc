/*
 * Applies a random power-up: touching an object named "?" rolls Perks.perk from 1 to 5, sets the
 * matching static flag or shrink, and holds it for a duration read from PlayerPrefs. Update drives
 * the countdown bar from perkTimer and maxTime, and while shrink is on it scales "Clone"-tagged
 * objects down. PerksAnim.allowToPerk, which is shared with PerksAnim, gates each new roll.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 618

using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[Serializable]
public class Perks : MonoBehaviour
{
	public static int perk;
	public Text perkUI;
	public static bool ghost;
	public float ghostTime;
	public static bool Health;
	public bool shrink;
	public float shrinkSpeed;
	public GameObject[] BombsList;
	public float targetScale;
	public float origScale;
	public float shrinkTime;
	public static int Lives;
	public Text LivesUI;
	public Text LivesContinueUI;
	public static bool doubleUp;
	public float doubleTime;
	public static bool tripleUp;
	public float tripleTime;
	public bool count;
	public float perkTimer;
	public Image timerBar;
	public static float perkTimerCalc;
	public bool allowToPerk;
	public Text perkNameUI;
	public int character;
	public float extraTime;
	public bool addExtraTime;
	public float maxTime;
	public GameObject Diamond;
	public virtual void Awake()
	{
		Perks.ghost = false;
		this.allowToPerk = true;
		this.shrinkSpeed = 2f;
		this.targetScale = 0.7f;
		this.origScale = 1f;
	}
	
	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so each duration defaults to zero.
		Perks.Lives = PlayerPrefs.GetInt("Lives");
		this.ghostTime = PlayerPrefs.GetInt("Perk1Time");
		this.shrinkTime = PlayerPrefs.GetInt("Perk2Time");
		this.doubleTime = PlayerPrefs.GetInt("Perk4Time");
		this.tripleTime = PlayerPrefs.GetInt("Perk5Time");
		this.character = PlayerPrefs.GetInt("character");
		this.framesToSkip = 30;
	}
	
	public int framesToSkip;
	
	public virtual void Update()
	{
		this.perkUI.text = Perks.perk.ToString();
		this.LivesContinueUI.text = Perks.Lives.ToString();
		// The fill is computed before this frame's decrement, so the bar lags one frame behind;
		// e.g. maxTime 10 and perkTimer 6 fill it to 0.6.
		Perks.perkTimerCalc = this.perkTimer / this.maxTime;
		this.timerBar.fillAmount = Perks.perkTimerCalc;
		if (this.count)
		{
			this.perkTimer -= Time.deltaTime;
		}
		// These two checks keep perkTimer within 0 to maxTime.
		if (this.perkTimer <= 0)
		{
			this.perkTimer = 0f;
		}
		if (this.perkTimer >= this.maxTime)
		{
			this.perkTimer = this.maxTime;
		}
		if (this.shrink)
		{
			this.BombsList = GameObject.FindGameObjectsWithTag("Clone");
			int i = 0;
			GameObject[] tempList = this.BombsList;
			for (; (i < tempList.Length); i++)
			{
				// Each frame, Lerp moves every scale a fraction deltaTime*shrinkSpeed of the way
				// to targetScale. At 60 fps that is about 0.033, so 1.0 becomes about 0.99 and
				// then approaches 0.7 with no fixed end. The tag is searched again each frame, so
				// newly spawned clones shrink too.
				tempList[i].transform.localScale = Vector2.Lerp(tempList[i].transform.localScale, new Vector2(this.targetScale, this.targetScale), (Time.deltaTime * this.shrinkSpeed));
			}
		}
	}

	public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "?")
		{
			GameObject.Destroy(other.gameObject);
			if (PerksAnim.allowToPerk)
			{
				// The roll happens after this yield but before the 4-second wait, so PerksAnim,
				// which reads Perks.perk after its own 4-second reel, sees the new value.
				yield return typeof(WaitForEndOfFrame);
				PerksAnim.allowToPerk = false;
				this.allowToPerk = false;
				Perks.perk = UnityEngine.Random.Range(1, 6);
				yield return new WaitForSeconds(4f);
				if (Perks.perk == 1)
				{
					this.perkNameUI.text = "Ghost";
					this.perkTimer = this.ghostTime;
					this.maxTime = this.perkTimer;
					Perks.ghost = true;
					this.count = true;
					yield return new WaitForSeconds(this.ghostTime);
					Perks.ghost = false;
					this.allowToPerk = true;
				}
				if (Perks.perk == 2)
				{
					this.perkNameUI.text = "Shrink";
					this.perkTimer = this.shrinkTime;
					this.maxTime = this.perkTimer;
					this.shrink = true;
					this.count = true;
					yield return new WaitForSeconds(this.shrinkTime);
					this.shrink = false;
					this.allowToPerk = true;
				}
				if (Perks.perk == 3)
				{
					// Health is set with no timer, and this method never clears it.
					Perks.Health = true;
					this.allowToPerk = true;
				}
				if (Perks.perk == 4)
				{
					this.perkNameUI.text = "Double Points";
					this.perkTimer = this.doubleTime;
					this.maxTime = this.perkTimer;
					Perks.doubleUp = true;
					this.count = true;
					yield return new WaitForSeconds(this.doubleTime);
					Perks.doubleUp = false;
					this.allowToPerk = true;
				}
				if (Perks.perk == 5)
				{
					this.perkNameUI.text = "Triple Points";
					this.perkTimer = this.tripleTime;
					this.maxTime = this.perkTimer;
					Perks.tripleUp = true;
					this.count = true;
					yield return new WaitForSeconds(this.tripleTime);
					Perks.tripleUp = false;
					this.allowToPerk = true;
				}
			}
			if (this.allowToPerk == false)
			{
				this.addExtraTime = true;
				this.extraTime = 10f;
			}
		}
	}
}
