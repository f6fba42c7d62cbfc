using UnityEngine;

//Create user-defined class
[System.Serializable]
public class Upgrades : MonoBehaviour
{
    //create variables
    public static int currentCharacter;

    //places stored the GameObjects to turn on or off depending on the current characters
    public GameObject character1;
    public GameObject character2;

    /// <summary>
    /// The number saved here is what Level1A reads to choose which character object to show.
    /// </summary>
    public void Character1()
    {
        //set the character to red bee
        currentCharacter = 1;

        //store the current characte in the PlayerPrefs file
        PlayerPrefs.SetInt("currentCharacter", currentCharacter);

        PlayerPrefs.Save();
    }

    public void Character2()
    {
        //set the character to blue bee
        currentCharacter = 2;

        //store the current characte in the PlayerPrefs file
        PlayerPrefs.SetInt("currentCharacter", currentCharacter);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Level1A shows a third character for 3, though only two GameObject fields exist here.
    /// </summary>
    public void Character3()
    {
        currentCharacter = 3;

        //store the current characte in the PlayerPrefs file
        PlayerPrefs.SetInt("currentCharacter", currentCharacter);

        PlayerPrefs.Save();
    }
    public void onMenu()
    {
        //load the Main Menu
        Application.LoadLevel("MainMenu");
    }
}
