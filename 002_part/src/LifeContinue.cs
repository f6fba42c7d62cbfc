/*
 * Manages the continue screen after a run. FirstStart rolls a number from 1 to 4 and shows at most
 * one offer block: a watch-ad continue, a paid continue or a score-doubling ad. Update drains a 3
 * second timer into a fill image and copies the current scores. The show methods play Heyzap
 * rewarded ads by tag, and the listener registered in Main turns completed or incomplete views
 * into the static Continue and Double flags and, for doubling, a saved total.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using Heyzap;

[Serializable]
public class LifeContinue : MonoBehaviour
{
    public Image LifeConTimer;
    [NonSerialized]
    public static float LifeConTime;
    public float LifeConCalc;
    public GameObject continueBuyBlock;
    public GameObject continueWatchBlock;
    public GameObject continueLife;
    public int LuckyNumber;
    [NonSerialized]
    public static bool Continue;
    [NonSerialized]
    public static bool Double;
    public int PG;
    public int TPG;
    public GameObject DoubleUpBlock;
    [NonSerialized]
    public static bool shouldWait;
    public int firstStart;
    public virtual void Start()
    {
        FirstStart();
    }
    public virtual void Update()
    {
        // Computed before the decrement, so the image lags one frame; 1.5 s left shows half full.
        LifeConCalc = LifeConTime / 3;
        LifeConTime -= Time.deltaTime;
        LifeConTimer.fillAmount = LifeConCalc;
        PG = Points.Score;
        TPG = Points.TotalScore;
    }
    public virtual void ShowAdContinue()
    {
        HZIncentivizedShowOptions options;
        if (HZIncentivizedAd.IsAvailable("Continue"))
        {
            options = new HZIncentivizedShowOptions();
            options.Tag = "Continue";
            HZIncentivizedAd.ShowWithOptions(options);
        }
        // Runs whether or not an ad was shown, so the next ad under this tag is loading.
        HZIncentivizedAd.Fetch("Continue");
    }
    public virtual void ShowAdDouble()
    {
        HZIncentivizedShowOptions options;
        if (HZIncentivizedAd.IsAvailable("Double"))
        {
            options = new HZIncentivizedShowOptions();
            options.Tag = "Double";
            HZIncentivizedAd.ShowWithOptions(options);
        }
        HZIncentivizedAd.Fetch("Double");
    }
    public virtual void FirstStart()
    {
        LifeConTime = 3;
        // Integer Range excludes 5, so values are 1 to 4. Branches 1 to 3 change nothing when
        // their condition fails, and shouldWait, being static, then keeps its earlier value.
        LuckyNumber = UnityEngine.Random.Range(1, 5);
        Continue = false;
        Double = false;
        if (LuckyNumber == 1)
        {
            if (HZIncentivizedAd.IsAvailable("Continue"))
            {
                shouldWait = true;
                continueWatchBlock.SetActive(true);
                continueBuyBlock.SetActive(false);
                DoubleUpBlock.SetActive(false);
            }
        }
        // Only the paid continue needs a total score of at least 500.
        if (Points.TotalScore >= 500f)
        {
            if (LuckyNumber == 2)
            {
                shouldWait = true;
                continueWatchBlock.SetActive(false);
                continueBuyBlock.SetActive(true);
                DoubleUpBlock.SetActive(false);
            }
        }
        if (LuckyNumber == 3)
        {
            if (HZIncentivizedAd.IsAvailable("Double"))
            {
                shouldWait = false;
                continueWatchBlock.SetActive(false);
                continueBuyBlock.SetActive(false);
                DoubleUpBlock.SetActive(true);
            }
        }
        if (LuckyNumber == 4)
        {
            shouldWait = false;
            continueWatchBlock.SetActive(false);
            continueBuyBlock.SetActive(false);
            DoubleUpBlock.SetActive(false);
        }
    }
    public virtual void SecondStart()
    {
        shouldWait = false;
        continueWatchBlock.SetActive(false);
        continueBuyBlock.SetActive(false);
        DoubleUpBlock.SetActive(false);
    }
    public virtual void Main()
    {
        HZIncentivizedAd.SetDisplayListener(new HZIncentivizedAd.AdDisplayListener((string adState, string adTag) => {
            if (adState == "incentivized_result_complete" && adTag == "Continue")
            {
                Continue = true;
                // 4 is the value whose FirstStart branch shows no offer.
                LuckyNumber = 4;
            }
            if (adState == "incentivized_result_complete" && adTag == "Double")
            {
                LuckyNumber = 4;
                Double = true;
                // Adds this run's score to the total once more and saves it: a total of 1000 with
                // 200 points stores 1200.
                TPG = Points.TotalScore + PG;
                PlayerPrefs.SetInt("TotalScore", TPG);
                PlayerPrefs.Save();
                DoubleUpBlock.SetActive(false);
            }
            if (adState == "incentivized_result_incomplete")
            {
                Continue = false;
                Double = false;
            }
        }));
    }
}
