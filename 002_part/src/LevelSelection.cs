/*
 * Loads the Level1 or Level2 scene by name when the matching handler runs.
 */
using UnityEngine;

//Create user Defined clas
[System.Serializable]
public class LevelSelection : MonoBehaviour
{
    public void onLevel1()
    {
        Application.LoadLevel("Level1");
    }

    public void onLevel2()
    {
        Application.LoadLevel("Level2");
    }
}
