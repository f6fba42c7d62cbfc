using UnityEngine; 
using System; 
using UnityEngine.UI;

[Serializable] 
public class BlackBatLite : MonoBehaviour 
{
	public float speed;
	
	
	/// <summary>
	/// Health is static, so every bat shares one value and each Start resets it to 2.
	/// </summary>
	[NonSerialized]
	public static int eHealth;
	public Text eHealthUI;
	
	// Public Static
	[NonSerialized]
	public static float blackBatDamage;
	
	public BlackBatLite ()
	{
		speed = 1;
	}
	
	// Start is called before the first frame update
	public virtual void Start ()
	{
		eHealth = 2;
		blackBatDamage = .3f;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (eHealth < 0)
			eHealth = 0;
		
	}
	
	// This function is called every fixed framerate frame, if the MonoBehaviour is enabled.
	public virtual void FixedUpdate ()
	{
		// Always move them left
		transform.Translate (Vector2.left * speed * Time.deltaTime);
		// The text is rewritten every fixed step and shows the shared health.
		eHealthUI.GetComponent<Text>().text = "eHealth :" + eHealth;

	}
	
}
