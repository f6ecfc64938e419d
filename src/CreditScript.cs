using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Any left click anywhere on this scene returns to the main menu.
/// </summary>
public class CreditScript : MonoBehaviour 
{
	//THIS IS FOR THE CREDITS SCREEN, CLICKING GOES BACK TO MAIN MENU

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		//if you accidentally wandering into this screen from Menu and u dont know whatem stand, then click somewhere on the screen u wont hurt it
		if (Input.GetMouseButtonDown(0))
		{
			// The scene name must match an entry in the build settings or the load fails.
			SceneManager.LoadScene("MainMenu");
		}
	}
}
