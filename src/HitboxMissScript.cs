using UnityEngine;

/// <summary>
/// Sits behind the player and destroys each enemy that reaches it, counting the miss.
/// </summary>
public class HitboxMissScript : MonoBehaviour 
{
	//THIS IS FOR MISSING CHECK, THIS SCRIPT WILL BE AT THE BACK OF THE PLAYER
	//ENEMIES THAT GET PAST THE PLAYER ARE COUNTED AS MISSED AND REMOVED
	
    public float enemyMissCount;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        //just making sure miss value is not too high
        if (enemyMissCount >= 10)
        {
            // Capping at 10 bounds the miss deduction in PlayerScript to 10.
            enemyMissCount = 10;
        }
	}

	//this is here for detecting if an enemy went though you
    void OnTriggerEnter2D(Collider2D other)
    {
		//checking if there's enemy at the miss hitbox
        if (other.tag == "Enemy")
        {
			//add count for miss calculation
            enemyMissCount ++;

			//kill the enemy that went past
            Destroy(other.gameObject);
        }
    }
}
