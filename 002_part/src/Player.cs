/*
 * Shows the player's level progress. Start loads the saved level and total score once, then
 * WritePlayerScore runs every 4 seconds. It picks the score thresholds that bound the current
 * level, turns the score into a 0-to-1 fraction between them, and writes that fraction and the
 * level texts to two identical sets of UI elements. This class only reads the level and score and
 * never changes them.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Player : MonoBehaviour
{
    public Image PlayerProgressBar;
    public Image PlayerProgressBar2;
    public int S1, S2, S3, S4, S5, S6, S7, S8, S9, S10;
    public int PlayerLevel;
    public float TotalPlayerScore;
    public int TempPLevel1;
    public int TempPLevel2;
    public float PlayerLevelCalc;
    public Text CurLevelUI;
    public Text NextLevelUI;
    public Text ScoreCompletionUI;
    public Text CurLevel2UI;
    public Text NextLevel2UI;
    public Text ScoreCompletion2UI;

    /// <summary>
    /// Cumulative score thresholds; S1 to S10 are the scores that end levels 0 to 9.
    /// </summary>
    public Player()
    {
        S1 = 10;
        S2 = 100;
        S3 = 1000;
        S4 = 10000;
        S5 = 50000;
        S6 = 100000;
        S7 = 150000;
        S8 = 250000;
        S9 = 500000;
        S10 = 1000000;
    }

    public void Start()
    {
        PlayerLevel = PlayerPrefs.GetInt("PlayerLevel");
        TotalPlayerScore = PlayerPrefs.GetFloat("TotalPlayerScore");
        // The first call comes immediately, then repeats every 4 seconds, so newly loaded values
        // appear without waiting.
        InvokeRepeating("WritePlayerScore", 0, 4);
    }

    public void Update()
    {
        
    }

    public void WritePlayerScore()
    {
        // The current level picks a lower bound TempPLevel1 and an upper bound TempPLevel2. Any
        // level outside 0 to 10 matches no branch and keeps the bounds from the previous call.
        if (PlayerLevel == 0)
        {
            TempPLevel1 = 0;
            TempPLevel2 = S1;
        }

        if (PlayerLevel == 1)
        {
            TempPLevel1 = S1;
            TempPLevel2 = S2;
        }

        if (PlayerLevel == 2)
        {
            TempPLevel1 = S2;
            TempPLevel2 = S3;
        }

        if (PlayerLevel == 3)
        {
            TempPLevel1 = S3;
            TempPLevel2 = S4;
        }

        if (PlayerLevel == 4)
        {
            TempPLevel1 = S4;
            TempPLevel2 = S5;
        }

        if (PlayerLevel == 5)
        {
            TempPLevel1 = S5;
            TempPLevel2 = S6;
        }

        if (PlayerLevel == 6)
        {
            TempPLevel1 = S6;
            TempPLevel2 = S7;
        }

        if (PlayerLevel == 7)
        {
            TempPLevel1 = S7;
            TempPLevel2 = S8;
        }

        if (PlayerLevel == 8)
        {
            TempPLevel1 = S8;
            TempPLevel2 = S9;
        }

        if (PlayerLevel == 9)
        {
            TempPLevel1 = S9;
            TempPLevel2 = S10;
        }

        if (PlayerLevel == 10)
        {
            TempPLevel1 = S10;
            TempPLevel2 = S10;
        }

        // The numerator is a float, so this is float division. At level 2 with score 550: (550 -
        // 100) / (1000 - 100) = 0.5, shown as a half-filled bar and "550/1000".
        PlayerLevelCalc = ((TotalPlayerScore - TempPLevel1)/(TempPLevel2-TempPLevel1));
        PlayerProgressBar.fillAmount = PlayerLevelCalc;
        PlayerProgressBar2.fillAmount = PlayerLevelCalc;
        CurLevelUI.text = PlayerLevel.ToString();
        NextLevelUI.text = (PlayerLevel + 1).ToString();
        ScoreCompletionUI.text = TotalPlayerScore.ToString("0") + "/" + TempPLevel2;
        CurLevel2UI.text = PlayerLevel.ToString();
        NextLevel2UI.text = (PlayerLevel + 1).ToString();
        ScoreCompletion2UI.text = TotalPlayerScore.ToString("0") + "/" + TempPLevel2;

    }
}
