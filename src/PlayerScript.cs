using UnityEngine;

/// <summary>
/// Totals the player's outfit score with match, bloody and miss adjustments; shows the hidden God
/// sprite on request.
/// </summary>
public class PlayerScript : MonoBehaviour 
{
	//THIS IS FOR PLAYER, WHICH WE WOULD CONTROL THE FUNK VALUE, PENALTY, AND EFFICIENCY AFTER BEING HIT BY ENEMY
	//WE WOULD ALSO BE APPLYING GOD HERE AT THE END OF GAME
	

	//these are funky key point you need to know
    public float playerFunkValue;
    public float playerMatchPenalty;
	public float playerBloodyPenalty;
    private HatScript hatScript;
    private TopScript topScript;
    private BottomScript bottomScript;

    //make it organized
    private HitboxMissScript hitboxMissScript;

    //self explanatiory
	//further more god is shown at the last part of the game
    public GameObject god;

    public float playerEfficiency = 5;

	// Use this for initialization
	void Start () 
	{
		//find god object and make it invisible
		god = GameObject.FindWithTag("God");
		// Hidden at start so it appears only when SpawnGod is called.
		god.GetComponent <SpriteRenderer> ().enabled = false;
		
		//gi referring go all the script
		hatScript = GetComponentInChildren <HatScript> ();
		topScript = GetComponentInChildren <TopScript> ();
		bottomScript = GetComponentInChildren <BottomScript> ();

		//again well organzied
        hitboxMissScript = GetComponentInChildren <HitboxMissScript> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	//we check if clothes level is right or not and if clothes pattern is matched or not globally, IE 1 1 1 1 2 2 or 1 1 2 3 4 4
	//everytime the clothes levels are right and pattern is not matched you shall be happy! You also shall be punished if you incrementally amatch things
	//and (if you applied) we give a efficiency boost up once you tried to elminate the enemy

    public void CheckFunkValue()
	{				
        // Refreshes tiers and funk from the current types before comparing.
        hatScript.CheckHat();
        topScript.CheckTop();
        bottomScript.CheckBottom();

        ///////CheckLevel////////
		//if hat and top hit level, or hat and bottom hit level,  or top and bottom hit level
        if (hatScript.clothesTier != 0 && topScript.clothesTier != 0 || hatScript.clothesTier != 0 && bottomScript.clothesTier != 0 || topScript.clothesTier != 0 && bottomScript.clothesTier != 0)
        {
			//if hat and top pattern hit level, or hat and bottom pattern hit level,  or top and bottom pattern hit level
            if (hatScript.patternTier != 0 && topScript.patternTier != 0 || hatScript.patternTier != 0 && bottomScript.patternTier != 0 || topScript.patternTier != 0 && bottomScript.patternTier != 0)
            {
				//pattern part
				//all cloth and pattern match this means highest level: bad!!! you get 7 match penalty
                if (hatScript.clothesTier == topScript.clothesTier && hatScript.clothesTier == bottomScript.clothesTier && topScript.clothesTier == bottomScript.clothesTier)
                {
                    playerMatchPenalty += 7f;
                }
				//any pair between shoes top and hat matches: penalty of 5, little bad relatively
                else if (hatScript.clothesTier == topScript.clothesTier || hatScript.clothesTier == bottomScript.clothesTier || topScript.clothesTier == bottomScript.clothesTier)
                {
                    playerMatchPenalty += 5f;
                }

				//color pattern part
				//all cloth and pattern match this means highest level: bad!!! you get 7 match penalty
                if (hatScript.patternTier == topScript.patternTier && hatScript.patternTier == bottomScript.patternTier && topScript.patternTier == bottomScript.patternTier)
                {
                    playerMatchPenalty += 7f;
                }

				//any pair between shoes top and hat matches: penalty of 5, little bad relatively
                else if (hatScript.patternTier == topScript.patternTier || hatScript.patternTier == bottomScript.patternTier || topScript.patternTier == bottomScript.patternTier)
                {
                    playerMatchPenalty += 5f;
                }


                //if you have bloody stuffs
                if (hatScript.isBloody == true)
                {
                    playerBloodyPenalty += 2f;
                }
                if (topScript.isBloody == true)
                {
                    playerBloodyPenalty += 2f;
                }
                if (bottomScript.isBloody == true)
                {
                    playerBloodyPenalty += 2f;
                }

                //this is the calculator part bois, calculator!!
                playerFunkValue = hatScript.funkValue + topScript.funkValue + bottomScript.funkValue - playerMatchPenalty - playerBloodyPenalty + (playerEfficiency - hitboxMissScript.enemyMissCount);
            }
        }
    }

    //show god
	//functin of player wont be triggerring until end of game is triggerred
    public void SpawnGod()
    {
        god.GetComponent <SpriteRenderer> ().enabled = true;
    }
		
	//punch is in the animation method of animator
    void EndPunch()
    {
    }
}
