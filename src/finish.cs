/*
 * Shows the main menu at start; when an object tagged "Player" enters this trigger, hides it and
 * shows the levels menu instead.
 */
using UnityEngine;

public class finish : MonoBehaviour
{
    public GameObject mainMenu;
    public GameObject levelsMenu;


    // Use this for initialization
    void Start()
    {
        
        mainMenu.SetActive(true);
    }
    void Update()
    {

    }
    void OnTriggerEnter(Collider colObj)
    {
        if (colObj.gameObject.tag == "Player")
        {

            mainMenu.SetActive(false);
            levelsMenu.SetActive(true);
            Debug.Log("Finished");

        }
    }
}
