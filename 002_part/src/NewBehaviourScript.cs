using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
   
    public int input;
    public Text inputUI;
    public float output;
    public Text outputUI;
    public bool celsius;

    //SetActive Objects
    public GameObject c;
    public GameObject f;
    public GameObject c1;
    public GameObject f1;

    public InputField myinputfield;

    public virtual void Update()
    {

        // Parsed every frame; float.Parse throws on empty or non-numeric text, and the cast drops
        // any fractional part toward zero.
        input = (int) float.Parse(myinputfield.text);
        // The maths is integer division before the result is stored as a float: 37 gives 37*9=333,
        // 333/5=66, 66+32=98, not 98.6.
        if (celsius == true)
        output = (((input * 9) / 5) + 32);
        // Integer division again: 100 gives 68*5=340, 340/9=37, not 37.78.
        if (celsius == false)
        output = (((input - 32) * 5) / 9);
        outputUI.text = output.ToString();

    }


    /// <summary>
    /// Celsius mode hides c and f and shows c1 and f1; onFar does the reverse, so exactly one pair
    /// is visible.
    /// </summary>
    public virtual  void onCelsius()
    {
        

        celsius = true;
        c.SetActive(false);
        f.SetActive(false);
        c1.SetActive(true);
        f1.SetActive(true);
    }

    public virtual void onFar()
    {
        
        celsius = false;
        c1.SetActive(false);
        f1.SetActive(false);
        c.SetActive(true);
        f.SetActive(true);

    }

    
}
