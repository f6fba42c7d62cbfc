/*
 * An empty MonoBehaviour; its constructor and Unity callbacks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Settings : MonoBehaviour
{
    public Settings()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }
}
