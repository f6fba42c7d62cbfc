using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
   
    public float input;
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

        // Parsed every frame; empty or partial text such as "-" is no number yet, and the last
        // output stays.
        if (!float.TryParse(myinputfield.text, out input)) return;
        // The maths is in floats: 37 gives 37*9=333, 333/5=66.6, 66.6+32=98.6.
        if (celsius == true)
        output = (((input * 9) / 5) + 32);
        // 100 gives 68*5=340, 340/9=37.78.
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
