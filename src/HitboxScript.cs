using UnityEngine;

/// <summary>
/// Relays enemy trigger enter and exit to the manager on the camera; the collider needs isTrigger
/// and one side a Rigidbody2D.
/// </summary>
public class HitboxScript : MonoBehaviour 
{
	//THIS IS FOR HITBOX BEHIND HITBOX MANAGER
	
    public HitboxManagerScript hitboxManagerScript;
	
	//checking boolean
    public bool isActive;

	// Use this for initialization
	void Start () 
	{
		//reference
        hitboxManagerScript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent <HitboxManagerScript> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        //if there is an enemy in my very personal hitbox
        if (other.tag == "Enemy")
        {
            //give hitbox manager the enemy just for reference
            hitboxManagerScript.Enter(gameObject, other.gameObject);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        //if there is an enemy left my hitbox
        if (other.tag == "Enemy")
        {
            //hey hitbox manager do something!
            hitboxManagerScript.CheckExit (gameObject);
        }
    }
}
