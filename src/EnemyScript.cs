using UnityEngine;

/// <summary>
/// Walks left at a fixed step each frame; player is looked up but not used here.
/// </summary>
public class EnemyScript : MonoBehaviour 
{
	//THIS IS FOR ENEMY, REFERING TO PLAYER CLASS AND SPEED CONTROL\\
	
	//object to know about
	public GameObject player;
	
	//speed value
	public float enemySpeed = 0.01f;

	// Use this for initialization
	void Start () 
	{
		//know about the player
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		//enemy movement
		transform.position -= new Vector3(enemySpeed, 0, 0);
	}
}
