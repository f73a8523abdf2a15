/*
 * Menu setup: hides help1 and opens the levels menu instead of the main menu when the stored
 * "played" value is 2.
 */
using UnityEngine;

public class layerSwitch : MonoBehaviour
{
    public GameObject mainMenu;
    public GameObject levelsMenu;
    public GameObject help1;
 // Use this for initialization
    void Start()
    {
        Time.timeScale=1;
        if (PlayerPrefs.GetInt("played") == 2)
        {
            mainMenu.gameObject.SetActive(false);
            levelsMenu.SetActive(true);
            
           
        }
        help1.gameObject.SetActive(false);
        
    }
}
