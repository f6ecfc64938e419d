using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu buttons call these public methods; the end-of-game button is found in Awake and then
/// hidden.
/// </summary>
public class MainMenuScript: MonoBehaviour
{
    //THIS IS FOR MAINMENU CLASS CONTROL, BESID GAME START AND OTHER GOOD STUFFS

    //call those prefabs here
    public GameObject credits;
    public GameObject help;
    private GameObject helpCopy;

    //this is for controling the buttons and casese of various situation
    public bool isCreditsOpen;
    public bool isHelpOpen;

    //calling the mainmenu button
    public GameObject mainMenuButton;
    private MainMenuButtonScript mainMenuButtonScript;

    /// <summary>
    /// Lookup must run before Start hides the button, since tag lookup skips inactive objects.
    /// </summary>
    void Awake()
    {
        mainMenuButton = GameObject.FindWithTag("MainMenuButton");
        mainMenuButtonScript = mainMenuButton.GetComponent<MainMenuButtonScript>();
    }

    // Use this for initialization
    void Start()
    {
        //mainmenumessagebutton comes out after game end
        mainMenuButton.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void LoadGame()
    {
        //go go go go
        SceneManager.LoadScene("GameScene");
        // Runs after LoadScene is requested; the load completes later, so this flag is set on the
        // current scene's script.
        mainMenuButtonScript.isGameEnd = false;
    }

    public void LoadCredits()
    {
        SceneManager.LoadScene("CreditsScene");
    }

    public void LoadHelp()
    {
        // Keeps the copy on screen so CloseMenu can take it away; the prefab stays for the next time.
        helpCopy = (GameObject)Instantiate (help, new Vector3(0f, 0f, 0f), Quaternion.identity);
        isHelpOpen = true;
    }

    public void CloseMenu()
    {
        if (isCreditsOpen == true)
        {
            // Destroys the referenced objects, not any instantiated copy.
            Destroy(credits.gameObject);
            isCreditsOpen = false;
        }

        else if (isHelpOpen == true)
        {
            Destroy(helpCopy);
            isHelpOpen = false;
        }
    }
    public void  LoadMainMenu()
    {
        SceneManager.LoadScene ("MainMenu");
    }
}
