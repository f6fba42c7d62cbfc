using UnityEngine;

//Create user-defined class
[System.Serializable]
public class Level1A : MonoBehaviour
{
    //create variables 
    public GameObject pauseButton;
    public GameObject playButton;
    public GameObject pauseScreen;
    public GameObject menuButton;
    public GameObject retryButton;
    public GameObject gameOverScreen;

    public GameObject character1;
    public GameObject character2;
    public GameObject character3;

    /// <summary>
    /// Static, so it is shared between scenes and must be reset in Start.
    /// </summary>
    public static float timer;  //determine when it is time to increase speed
    public static bool increaseTime;  //do we need to increase time

    public int currentCharacter;
    
    //Start Called before update and only once
    public virtual void Start()
    {
        //How fast do we want time to run in the game
        Time.timeScale = 1;  //time moves at a normal rate

        //we always want this value to be zero at the start of the game
        timer = 0;
        // The timer counts up from the first frame; clearing this flag freezes it.
        increaseTime = true;


        //set the current character we stored in our PlayerPrefs file and assign it to this variable
        currentCharacter = PlayerPrefs.GetInt("currentCharacter");

        //set the boolean to false at the start of the game so we can play the game
        PointSystem.GameOver = false;

        //We want to show the gameobject of the player selected character store in the PlayerPrefs file
        if (currentCharacter == 1) character1.SetActive(true);

        if (currentCharacter == 2) character2.SetActive(true);

        if (currentCharacter == 3) character3.SetActive(true);

    }

    //called at regular intervals during gameplay to handle game events based on our code
    public virtual void Update()
    {
        //hides the pause button and shows the game over screen when the game is over
        if (PointSystem.GameOver == true)
        {
            // Runs every frame while game over, so the pause button cannot come back through
            // onResume.
            pauseButton.SetActive(false);
            gameOverScreen.SetActive(true);
        }

        //increase the time every frame based on the local variable increaseTime value
        if (increaseTime == true)
            timer += Time.deltaTime;

    }

    //restart the game and play the game from the begining
    public void onRestart()
    {
        //load the Level1A game scene
        Application.LoadLevel("Level1A");
    }

    //activate the pause menu when the pause button is pressed
    public void onPause()
    {
        // A timeScale of 0 stops FixedUpdate and makes Time.deltaTime 0, which halts movement and
        // the timer.
        Time.timeScale = 0;

        pauseButton.SetActive(false);
        pauseScreen.SetActive(true);
    }

    public void onResume()
    {
        // Must restore 1, or everything stays frozen after the pause screen closes.
        Time.timeScale = 1;

        pauseButton.SetActive(true);
        pauseScreen.SetActive(false);
    }

    public void onMenu()
    {
        //load the Main Menu scene
        Application.LoadLevel("MainMenu");
    }

    public virtual void OnGUI()
    {
        
    }


}
