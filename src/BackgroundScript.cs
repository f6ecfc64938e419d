using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Scrolls one tile leftward each frame and, once it passes a threshold, jumps it to the far side
/// so three tiles per layer loop without a gap.
/// </summary>
public class BackgroundScript : MonoBehaviour
{
	//THIS IS FOR BACKGROUND SCROLLING ANIMATION AND POSITION/TRANSFORM/ROTATION CONTROL OF IT
	//HOW IT WORKS IS BUIDLING LIST FOR EVERYTHING, PICTURE LIST AND LIST FOR PIECES

    public static List <BackgroundScript> backgroundList = new List <BackgroundScript>();
	
	/// <summary>
	/// Overwritten to 0.8 in Start, so the inspector value never applies.
	/// </summary>
	public float scrollSpeed;
	
	/// <summary>
	/// TOTAL is the count of layers and sizes the per-layer slot lists below.
	/// </summary>
	public enum Layer
	{
		BACKGROUND0 = 0,
		TOTAL
	}
	
	public Layer layer;
	
	/// <summary>
	/// Each tile's current slot; the labels rotate as tiles wrap, so they name position, not
	/// identity.
	/// </summary>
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
		// Collected in Start, so tiles must exist and carry the Background tag before the first
		// LateUpdate.
		GameObject[] layerArr = GameObject.FindGameObjectsWithTag("Background");
		
		//referin the scroll speed
		scrollSpeed = 0.8f;
		
		// Each tile collects them all anew, dropping the tiles of a scene that is gone.
		backgroundList.Clear();
		for (int i = 0; i < layerArr.Length; i++)
		{
            //picture and pieces in a single list for easier control
			backgroundList.Add(layerArr[i].GetComponent<BackgroundScript>());
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Per-frame step with no deltaTime, so scroll speed follows frame rate: 0.05 times 0.8
		// gives 0.04 units per frame.
		transform.position -= new Vector3(0.05f * scrollSpeed, 0, 0);
	}
	
	/// <summary>
	/// Runs after every tile's Update, so all tiles have moved before one is repositioned.
	/// </summary>
	void LateUpdate()
	{
		//make it like infinity scrolling
		
		//moving the silhouette image to the right
		if (transform.position.x <= -19.320f)
		{
            //prepare more list to help you with this, one slot per layer
			List <BackgroundScript> leftList = new List <BackgroundScript>();
			List <BackgroundScript> centerList = new List <BackgroundScript>();
			List <BackgroundScript> rightList = new List <BackgroundScript>();
			
			// One null slot per layer so indexing by layer is valid; a layer with no tile in a
			// slot stays null and the reposition below throws.
			for (int i = 0; i < (int)Layer.TOTAL; i++)
			{
				leftList.Add(null);
				centerList.Add(null);
				rightList.Add(null);
			}
			
			// The list holds each tile of this scene once, so each slot gets one tile.
			for (int i = 0; i < backgroundList.Count; i++)
			{
				if (backgroundList[i].type == Type.LEFT)
				{
                    //dump the most left picture into more list
					leftList[(int)backgroundList[i].layer] = backgroundList[i];
				}
				
				if (backgroundList[i].type == Type.CENTER)
				{
                    //dump the center picture into more list
					centerList[(int)backgroundList[i].layer] = backgroundList[i];
				}
				
				if (backgroundList[i].type == Type.RIGHT)
				{
                    //lastly dump the far right picture for back up list all you need to know is their position for reposition
					rightList[(int)backgroundList[i].layer] = backgroundList[i];
				}
			}
			
			//thats why now we can reposition them
			transform.position = new Vector3 (rightList[(int)layer].transform.position.x + 19.320f, transform.position.y, transform.position.z);
			
			//switching place
			leftList[(int)layer].type = Type.RIGHT;
			// The three slot labels rotate together so the next wrap finds exactly one tile per
			// slot.
			centerList[(int)layer].type = Type.LEFT;
			rightList[(int)layer].type = Type.CENTER;
		}
		
		//moving the silhouette image to the left, only when the layer scrolls right
		if (scrollSpeed < 0 && transform.position.x >= 19.320f)
		{
            //same like upper part you also meed to prepare more list to help you with this
			List <BackgroundScript> leftList = new List <BackgroundScript>();
			List <BackgroundScript> centerList = new List <BackgroundScript>();
			List <BackgroundScript> rightList = new List <BackgroundScript>();
			
			for (int i = 0; i < (int)Layer.TOTAL; i++)
			{
				leftList.Add(null);
				centerList.Add(null);
				rightList.Add(null);
			}
			
			for (int i = 0; i < backgroundList.Count; i++)
			{
				if (backgroundList[i].type == Type.LEFT)
				{
                    //dump the most left picture into more list
					leftList[(int)backgroundList[i].layer] = backgroundList[i];
				}
				
				if (backgroundList[i].type == Type.CENTER)
				{
                    //dump the center picture into more list
					centerList[(int)backgroundList[i].layer] = backgroundList[i];
				}
				
				if (backgroundList[i].type == Type.RIGHT)
				{
                    //lastly dump the far right picture for back up list all you need to know is their position for reposition
					rightList[(int)backgroundList[i].layer] = backgroundList[i];
				}
			}
			
			//thats why now we can reposition them
			transform.position = new Vector3 (leftList[(int)layer].transform.position.x - 19.320f, transform.position.y, transform.position.z);
			
			//switching place
			leftList[(int)layer].type = Type.CENTER;
			centerList[(int)layer].type = Type.RIGHT;
			rightList[(int)layer].type = Type.LEFT;
		}
	}
}
