using UnityEngine;

/// <summary>
/// Holds only the end-of-game flag; the spawner sets it true when kills run out and the main menu
/// resets it on game start.
/// </summary>
public class MainMenuButtonScript : MonoBehaviour 
{
	//THIS IS FOR MAINMENU BUTTON WHICH WILL ALLOW PLAYER TO SEE THE GIRLFRIEND1 PROGRESS MESSAGE
    public bool isGameEnd;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		//this one is self explanaotry
        if (isGameEnd == false)
        {
        }
        else if (isGameEnd == true)
        {
        }
	}
}
