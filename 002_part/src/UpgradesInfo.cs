/*
 * Shows a description for the upgrade currently selected in Menu2, rewriting the text only when
 * Menu2.Scroll changes.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UpgradesInfo : MonoBehaviour
{
    public Text upgradesInfo;
    public int TempScroll;
    // Start is called before the first frame update
    public virtual void Start()
    {
        // 10 matches no description, so the first Update finds a difference and fills the text,
        // unless Scroll itself is 10.
        TempScroll = 10;
    }
    // Update is called once per frame
    public virtual void Update()
    {
        if (TempScroll != Menu2.Scroll)
        {
            UpdateScroll();
        }
    }
    public virtual void UpdateScroll()
    {
        TempScroll = Menu2.Scroll;
        // Scroll values 0 to 4 have texts; any other value leaves the previous text in place,
        // while TempScroll still records it.
        if (Menu2.Scroll == 0)
        {
            upgradesInfo.text = "The core of any flying creature, increases overall speed, great for travelling far";
        }
        if (Menu2.Scroll == 1)
        {
            upgradesInfo.text = "Upgrade your shiled to take more damage";
        }
        if (Menu2.Scroll == 2)
        {
            upgradesInfo.text = "Gives that boost to help go further or avoid dangerous situations";
        }
        if (Menu2.Scroll == 3)
        {
            upgradesInfo.text = "Increase your strength. Makes it easier to fly upwards and quickly avoid any incoming trouble";
        }
        if (Menu2.Scroll == 4)
        {
            upgradesInfo.text = "Dragons\' favourite. Increases shooting fire rate and damage to enemies";
        }
    }
}
