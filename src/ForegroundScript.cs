using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Same looping scheme as BackgroundScript with a 10.24 wrap distance, on its own static tile
/// list.
/// </summary>
public class ForegroundScript : MonoBehaviour 
{
	//THIS IS FOR FOREGROUND SCROLLING ANIMATION AND POSITION/TRANSFORM/ROTATION CONTROL OF IT
	//HOW IT WORKS IS BUIDLING LIST FOR EVERYTHING, PICTURE LIST AND LIST FOR PIECES
	
	//making a list
    public static List <ForegroundScript> ForegroundList = new List <ForegroundScript>();
	
	//putting scroll speed inside
	public float scrollSpeed;
	
	//layers of foreground <-- this one is calling the same thing as the background script
	public enum Layer
	{
		FOREGROUND0 = 0,
		TOTAL
	}
	
	public Layer layer;
	
	//adding list
	public enum Type
	{
		LEFT = 0,
		CENTER,
		RIGHT
	}
	
	public Type type;
	
	// Use this for initialization
	void Start () 
	{
		//temporary wherehouse for foreground objects
		GameObject[] layerArr = GameObject.FindGameObjectsWithTag("Foreground");
		
		//referin the scroll speed
		scrollSpeed = 1.0f;
		
		ForegroundList.Clear();
		for (int i = 0; i < layerArr.Length; i++)
		{
			ForegroundList.Add(layerArr[i].GetComponent<ForegroundScript>());
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position -= new Vector3(0.05f * scrollSpeed, 0, 0);
	}
	
	void LateUpdate()
	{
		//moving the silhouette image to the right
		if (transform.position.x <= -10.240f)
		{
			//again making list, as key reference for reposition
			List <ForegroundScript> leftList = new List <ForegroundScript>();
			List <ForegroundScript> centerList = new List <ForegroundScript>();
			List <ForegroundScript> rightList = new List <ForegroundScript>();
			
			// A null slot for any layer missing a tile throws at the reposition below.
			for (int i = 0; i < (int)Layer.TOTAL; i++)
			{
				leftList.Add(null);
				centerList.Add(null);
				rightList.Add(null);
			}
			
			//putting each piece into the list for its position
			for (int i = 0; i < ForegroundList.Count; i++)
			{
				if (ForegroundList[i].type == Type.LEFT)
				{
					leftList[(int)ForegroundList[i].layer] = ForegroundList[i];
				}
				
				if (ForegroundList[i].type == Type.CENTER)
				{
					centerList[(int)ForegroundList[i].layer] = ForegroundList[i];
				}
				
				if (ForegroundList[i].type == Type.RIGHT)
				{
					rightList[(int)ForegroundList[i].layer] = ForegroundList[i];
				}
			}
			
			//the main point to move the sprite from left to right
			transform.position = new Vector3 (rightList[(int)layer].transform.position.x + 10.240f, transform.position.y, transform.position.z);
			
			//switching the position of them
			leftList[(int)layer].type = Type.RIGHT;
			centerList[(int)layer].type = Type.LEFT;
			rightList[(int)layer].type = Type.CENTER;
		}
		
		//moving the silhouette image to the left, only when the layer scrolls right
		if (scrollSpeed < 0 && transform.position.x >= 10.240f)
		{
			//same like above, only making lists
			List <ForegroundScript> leftList = new List <ForegroundScript>();
			List <ForegroundScript> centerList = new List <ForegroundScript>();
			List <ForegroundScript> rightList = new List <ForegroundScript>();
			
			for (int i = 0; i < (int)Layer.TOTAL; i++)
			{
				leftList.Add(null);
				centerList.Add(null);
				rightList.Add(null);
			}
			
			//dumping all pieces into the lists
			for (int i = 0; i < ForegroundList.Count; i++)
			{
				if (ForegroundList[i].type == Type.LEFT)
				{
					leftList[(int)ForegroundList[i].layer] = ForegroundList[i];
				}
				
				if (ForegroundList[i].type == Type.CENTER)
				{
					centerList[(int)ForegroundList[i].layer] = ForegroundList[i];
				}
				
				if (ForegroundList[i].type == Type.RIGHT)
				{
					rightList[(int)ForegroundList[i].layer] = ForegroundList[i];
				}
			}
			
			//same thing moving from right to left to prepare repositioning
			transform.position = new Vector3 (leftList[(int)layer].transform.position.x - 10.240f, transform.position.y, transform.position.z);
			
			//switching terminologys to repositionize it 
			leftList[(int)layer].type = Type.CENTER;
			centerList[(int)layer].type = Type.RIGHT;
			rightList[(int)layer].type = Type.LEFT;
		}
	}
}
