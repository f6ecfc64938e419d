using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Spawns an enemy every timerDuration seconds at the player's height until enemyCount hits zero,
/// then clears the field and shows the menu button.
/// </summary>
public class EnemySpawnerScript : MonoBehaviour 
{
	//THIS IS FOR ENEMY CONTROLLING, TIMER, RANDOM, COUNTING
	
	//timing <-- rounding number <-- random number
	public float timer;
	public float timerDuration = 2;
	
	//calling for prefab enemy <-- clone enemy <-- player object
	public GameObject enemy;
	public GameObject tempEnemy;
	public GameObject player;
	
	//control spawn point + max amount of enemy
	//raise to increse difficulty
	public float spawnPoint = 6.4f;
	/// <summary>
	/// Starting value for enemyCount, which HitboxManagerScript lowers on each hit.
	/// </summary>
	public float enemyMaxCount = 20;

	//check the number of enemies left
	public float enemyCount;

	//making the text exsist
	public Text enemyCountText;

	//self descriptine
	private float randNumHat;
	private float randNumTop;
	private float randNumBottom;

	//making empty list
	//putting into list
	public List <float> hatTypeList = new List<float>();
	public List <float> topTypeList = new List<float>();
	public List <float> bottomTypeList = new List<float>();

    public GameObject mainMenuButton;
    private MainMenuButtonScript mainMenuButtonScript;
    /// <summary>
    /// Counts spawns and indexes the type lists; it stays in step only because RandomClothes adds
    /// exactly one entry per spawn.
    /// </summary>
    private int spawnCount;

    /// <summary>
    /// Found in Awake because the tagged button must be active to be found, and MainMenuScript
    /// hides it in Start.
    /// </summary>
    void Awake()
    {
        mainMenuButton = GameObject.FindWithTag("MainMenuButton");
        mainMenuButtonScript = mainMenuButton.GetComponent<MainMenuButtonScript>();

    }
		
	// Use this for initialization
	void Start () 
	{
		//this is for screen width size tracking so that text would let the player see it
		enemyCountText.rectTransform.localPosition = new Vector2(- Screen.width / 2 + enemyCountText.rectTransform.rect.width * 0.6f, Screen.height / 2 - enemyCountText.rectTransform.rect.height);
		
		//enemy right now
		enemyCount = enemyMaxCount;
		
		//refer to the text
		enemyCountText = GameObject.FindWithTag("EnemyCountText").GetComponent<Text>();
		
		//itll be the number plus words
        enemyCountText.text = "Kills left: " + enemyCount.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//timing keeper
		timer += Time.deltaTime;
		
		//if it reach the point of timing we spawn the enemy
		if (timer >= timerDuration)
		{
			//back start the timing
			timer = 0;
			
			//if enemy is still in the game, keep spawning
            if (enemyCount > 0)
            {
                //better be organized and observe things
                RandomClothes();

                //spawn manly clones
                tempEnemy = (GameObject)Instantiate(enemy, new Vector3(spawnPoint, player.transform.position.y, 0), Quaternion.identity);

                //hatgoing to receive the specific number from list
                tempEnemy.GetComponentInChildren<HatScript>().hatType = hatTypeList[spawnCount];

                //topgoing to receive the specific number from list
                tempEnemy.GetComponentInChildren<TopScript>().topType = topTypeList[spawnCount];

                //bottomgoing to receive the specific number from list
                tempEnemy.GetComponentInChildren<BottomScript>().bottomType = bottomTypeList[spawnCount];

                spawnCount ++;

                //refer to the text
                enemyCountText.text = "Kills left: " + enemyCount.ToString();
            }

            //if enemy is out of the game kill all remaining on screen then activate main button
            else
            {
                //killprogram
                KillAllEnemies();

                //button out of hiding
                mainMenuButton.SetActive(true);
                mainMenuButtonScript.isGameEnd = true;

                //god shows at the end of the game
                player.GetComponent<PlayerScript>().SpawnGod();
            }
		}
	}
	
	//better be organized
    public void RandomClothes ()
    {
		//hat program
        randNumHat = Mathf.Round(Random.Range(0,10));
		
		//hat into list
		hatTypeList.Add(randNumHat);

        //top program
        randNumTop = Mathf.Round (Random.Range (0, 10));

		//top into list
		topTypeList.Add(randNumTop);

        //bottom program
        randNumBottom = Mathf.Round (Random.Range (0, 10));

		//bottom into list
		bottomTypeList.Add(randNumBottom);
		
    }

	//kill all the enemy
	public void KillAllEnemies ()
    {
		
        //this one is self-explanatory
        GameObject[] enemyAll;

		//we find them in the list
        enemyAll = GameObject.FindGameObjectsWithTag("Enemy");

		//find them one by one cuz every enemy has its own mind
		foreach (GameObject enemyTemp in enemyAll)
		{
			//all of them shall be killed
			Destroy(enemyTemp.gameObject);
			
		}

    }
}
