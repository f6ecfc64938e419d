using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Grades a key press by which hitbox the last entering enemy touched: good takes the item bloody,
/// perfect takes it clean, otherwise the player loses that item.
/// </summary>
public class HitboxManagerScript : MonoBehaviour 
{
	//THIS IS FOR HITBOX MANAGER, WHERE WE WOULD PUT GOOD/BAD PERFECT/MISS CONTROL AND ENTERING AND EXITING CHECK
	//WE WOULD PUT THOSE CHECK ON THIS MAIN CLASS AND OTHER HITBOX WILL USE THIS CLASS, IN ORDER TO ONLY HAVE 
	//1 GOOD/BAD PERFECT/MISS CHECK INSTEAD OF 3 IF CHECKS COST PERFORMANCE

    //make life easier
    public GameObject hitboxGoodLeft;
    public GameObject hitboxGoodRight;
    public GameObject hitboxPerfect;

	//making referece
    public HitboxScript hitboxGoodLeftScript;
    public HitboxScript hitboxGoodRightScript;
    public HitboxScript hitboxPerfectScript;

    public EnemySpawnerScript enemySpawnerScript;
    public GameObject tempEnemy;
    public GameObject player;

    /// <summary>
    /// Set by Enter and cleared by CheckExit or a hit; at most one is true after Enter.
    /// </summary>
    public bool isWithinGood;
    public bool isWithinPerfect;

    /// <summary>
    /// Exactly one is set before CheckHit and all are cleared after, so CheckHit sees only the
    /// current key.
    /// </summary>
    public bool isTakeHat;
    public bool isTakeTop;
    public bool isTakeBottom;

    public Sprite missImage;
    public Sprite badImage;
    public Sprite funkyImage;

    /// <summary>
    /// Found by tag in Start and shown at alpha 1 on any graded key press; it is not hidden again
    /// here.
    /// </summary>
    public GameObject wordObj;

	// Use this for initialization
	void Start () 
	{
		//referring to hitbox components
        hitboxGoodLeftScript = hitboxGoodLeft.GetComponent<HitboxScript>();
        hitboxGoodRightScript = hitboxGoodRight.GetComponent<HitboxScript>();
		hitboxPerfectScript = hitboxPerfect.GetComponent<HitboxScript>();

        //who are you?
        enemySpawnerScript = GameObject.FindWithTag("MainCamera").GetComponent<EnemySpawnerScript>();

		//reference
        player = GameObject.FindWithTag("Player");
		
		//objects to know about of
        wordObj = GameObject.FindWithTag("WordImage");

        //hide the word image
        wordObj.GetComponent <CanvasRenderer>().SetAlpha(0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		//funks if you are pressing Q, A, Z
        if(Input.GetKeyDown(KeyCode.Q))
        {
            //checking the bool
            isTakeHat = true;
            isTakeTop = false;
            isTakeBottom = false;

            ActivateHitboxes();
            CheckHit();

            wordObj.GetComponent<CanvasRenderer>().SetAlpha(1f);

        }
        if(Input.GetKeyDown(KeyCode.A))
        {
			//checking the bool
            isTakeTop = true;
            isTakeHat = false;
            isTakeBottom = false;

            ActivateHitboxes();
            CheckHit();

            wordObj.GetComponent<CanvasRenderer>().SetAlpha(1f);

        }
        if(Input.GetKeyDown(KeyCode.Z))
        {
			//animate in order to remove bottom
			player.GetComponent<Animator>().Play("PlayerPunch");

			//checking the bool
            isTakeBottom = true;
            isTakeHat = false;
            isTakeTop = false;

            ActivateHitboxes();
            CheckHit();

            wordObj.GetComponent<CanvasRenderer>().SetAlpha(1f);

        }
	}

	//turn all the hitboxes on
    public void ActivateHitboxes()
    {
        // isActive is only set here; HitboxScript does not read it.
        hitboxGoodLeftScript.isActive = true;
        hitboxGoodRightScript.isActive = true;
        hitboxPerfectScript.isActive = true;
    }

	//opossite thing of activate hitbox, turn all the hitboxes off
    public void DeactivateHitboxes()
    {
        hitboxGoodLeftScript.isActive = false;
        hitboxGoodRightScript.isActive = false;
        hitboxPerfectScript.isActive = false;
    }

	//goodbadperfect and penalty calculater
    public void CheckHit()
    {
		
		//if you are in good hitbox
        if(isWithinGood == true)
        {
			//if you are in hat level
            if(isTakeHat == true)
            {
                //you shall take the enemy hat
                tempEnemy.GetComponentInChildren<HatScript>().TransferHat(tempEnemy.GetComponentInChildren<HatScript>().hatType, true);
            }

			//if you are in top level
            else if(isTakeTop == true)
            {
				//you shall take theee enemy top
                tempEnemy.GetComponentInChildren<TopScript>().TransferTop(tempEnemy.GetComponentInChildren<TopScript>().topType, true);
            }

			//if you are in bottom level
            else if(isTakeBottom == true)
            {
				//you shall take the enemy shoes
                tempEnemy.GetComponentInChildren<BottomScript>().TransferBottom(tempEnemy.GetComponentInChildren<BottomScript>().bottomType, true);
            }

			//then kill the enemy and do some funny activity
            Destroy(tempEnemy);

			//kill decrement if you are right on the money
            enemySpawnerScript.enemyCount --;
            
			//refer to the text
			enemySpawnerScript.enemyCountText.text = "Kills left: " + enemySpawnerScript.enemyCount.ToString();

			//flush the cache !!!!!!!!
            tempEnemy = null;
            isWithinPerfect = false;
            isWithinGood = false;

            Debug.Log("Good");

            // Good shows badImage; perfect shows funkyImage.
            wordObj.GetComponent<Image>().sprite = badImage;
        }

		//if you are in perfect hitbox
        else if(isWithinPerfect == true)
        {
			//if you are in hat level
            if(isTakeHat == true)
            {
				//you shall take the enemy hat
                tempEnemy.GetComponentInChildren<HatScript>().TransferHat(tempEnemy.GetComponentInChildren<HatScript>().hatType, false);
            }

			//if you are in top level
            else if(isTakeTop == true)
            {
				//you shall take theee enemy top
                tempEnemy.GetComponentInChildren<TopScript>().TransferTop(tempEnemy.GetComponentInChildren<TopScript>().topType, false);
            }

			//if you are in bottom level
            else if(isTakeBottom == true)
            {
				//you shall take the enemy shoes
                tempEnemy.GetComponentInChildren<BottomScript>().TransferBottom(tempEnemy.GetComponentInChildren<BottomScript>().bottomType, false);
            }

			//then kill the enemy and do some funny activity
            Destroy(tempEnemy);
            
			//kill decrement if you are right on the money
			enemySpawnerScript.enemyCount --;

            //reseting
            enemySpawnerScript.enemyCountText.text = "Kills left: " + enemySpawnerScript.enemyCount.ToString();

			//flush the cache !!!!!!!!!!
            tempEnemy = null;
            isWithinPerfect = false;
            isWithinGood = false;

            Debug.Log("Surprisingly Good!!");

            wordObj.GetComponent<Image>().sprite = funkyImage;
        }

        else
        {
			//if you are in hat level
            if(isTakeHat == true)
            {
                //you shall take off your hat because you took the wrong time
                GameObject.FindWithTag("Player").GetComponentInChildren <HatScript> ().hatType = 0;
                GameObject.FindWithTag("Player").GetComponentInChildren <HatScript> ().CheckHat();
            }

			//if you are in top level
            else if(isTakeTop == true)
            {
                //you shall take off your top because you took the wrong time
                GameObject.FindWithTag("Player").GetComponentInChildren <TopScript> ().topType = 0;
                GameObject.FindWithTag("Player").GetComponentInChildren <TopScript> ().CheckTop();
            }

			//if you are in bottom level
            else if(isTakeBottom == true)
            {
                //you shall take off your bottom because you took the wrong time
                GameObject.FindWithTag("Player").GetComponentInChildren <BottomScript> ().bottomType = 0;
                GameObject.FindWithTag("Player").GetComponentInChildren <BottomScript> ().CheckBottom();
            }

            wordObj.GetComponent<Image>().sprite = missImage;
        }

		//flush the cache everytime reseting for next fight
        isTakeHat = false;
        isTakeTop = false;
        isTakeBottom = false;

		//before next fight, we deactivate the hitbox, no need to be so real
        DeactivateHitboxes();

		//once you tried to eliminate the enemy the funk is checked
        player.GetComponent<PlayerScript>().CheckFunkValue();

    }

	//this is for miss hitting without enemy in the good hitbox
    public void CheckExit(GameObject hitbox)
    {
		//just a big if else, checking the box
        if(hitbox == hitboxGoodLeft)
        {
			//nothing in my hitbox nothing to hit
            isWithinPerfect = false;
            isWithinGood = false;
        }
    }

	//this is for if we detect something in hitbox (enemy)
    public void Enter(GameObject hitbox, GameObject enemy)
    {
		//making a copy so that we (player) dont need to work (get the parents info by searching myself)
        tempEnemy = enemy;

		//just a big if else
        if(hitbox.tag == "HitboxGood")
        {
            isWithinPerfect = false;
            isWithinGood = true;
        }
		
		//just a big if else
        else if(hitbox.tag == "HitboxPerfect")
        {
            isWithinGood = false;
            isWithinPerfect = true;
        }
    }
}
