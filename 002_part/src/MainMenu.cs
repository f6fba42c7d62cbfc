/*
 * Loads scenes by name or quits the application. The start handler also resets six static GameOver
 * flags on other classes.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour
{
    public void onStartGame()
    {
        Application.LoadLevel("Choppa2");

        // These are statics, so they survive the scene change; clearing them here starts the new
        // run with every flag false.
        MoonControl.GameOver = false; 
        Moon2.GameOver = false;
        UFO.GameOver = false;
        BlueComet.GameOver = false;
        GreenComet.GameOver = false;
        RedComet.GameOver = false;


    }

    
    public void onUpgrades()
    {
        Application.LoadLevel("Upgrades");
    }

    public void onExit()
    {
        Application.Quit();
    }

    public void onLevel1A()
    {
        Application.LoadLevel("Level1A");
    }
}
