using UnityEngine;

/// <summary>
/// Sets the shoe sprite and its score fields from bottomType; the same component sits on enemies
/// and on the player.
/// </summary>
public class BottomScript : MonoBehaviour 
{
	//THIS IS FOR BOTTOM APPEARENCE CHANGING, PASSING VAlUABLE BETWEEN PLAYER CLASS AND ENEMY CLASS BASICALLY IS NECESSARY
	//FUNK VALUE, ANIMATION POSITION CONTROL, AND SPRITE LIST NECESSARY
	
    //adding more funk info into the class
    public float funkValue;

    //making the sprite list
    public Sprite bottom0; //palceholder funk value 0

    //listing all the outfit type 1
    public Sprite bottom1Pattern1;
    /// <summary>
    /// Nine patterned sprites map to bottomType 1 to 9 in CheckBottom; bottom0 is type 0.
    /// </summary>
    public Sprite bottom1Pattern2;
    public Sprite bottom1Pattern3;

    //listing all the outfit type 2
    public Sprite bottom2Pattern1;
    public Sprite bottom2Pattern2;
    public Sprite bottom2Pattern3;

    //listing all the outfit type 3
    public Sprite bottom3Pattern1;
    public Sprite bottom3Pattern2;
    public Sprite bottom3Pattern3;

    /// <summary>
    /// Expected whole numbers 0 to 9; any other value matches no branch in CheckBottom and leaves
    /// the sprite and scores unchanged.
    /// </summary>
    public float bottomType;

    /// <summary>
    /// Cached in Start, so CheckBottom before Start throws.
    /// </summary>
    private SpriteRenderer spriteRenderer;
	
	//self explanatory, calling those problem
    public float clothesTier;
    public float patternTier;
    /// <summary>
    /// Set only through TransferBottom; PlayerScript adds a penalty when it is true.
    /// </summary>
    public bool isBloody;

	// Use this for initialization
	void Start () 
	{
        //referring the spriterenderer
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

        //automatically looking for the bottom sprite type (from 0 to 9)
		CheckBottom();
	}
	
	// Update is called once per frame
	void Update () 
	{
        //just to make sure it would be the lowest it can be
        if (funkValue <= 0)
        {
            // Clamp only; CheckBottom never assigns a negative value.
            funkValue = 0;
        }
	}  
	
	//this is super duper important, it is passing the right punk to player bottom main class
	//it would need to use the clone to show up (passing info from clone bottom to player bottom) an action
	//and then referring to player bottom to clone bottom then clone bottom will pass that info to 
	//player bottom and refer to itself (clone bottom) (passing info from player bottom to clone bottom)
    public void TransferBottom (float type, bool bloody)
    {
		//this is player bottom passing info to clone bottom (it will stay the same forever)
        GameObject.FindWithTag ("Player").GetComponentInChildren <BottomScript> ().bottomType = type;
		// Repeated tag lookups each fetch the same player child; the player must have a
		// BottomScript child.
		GameObject.FindWithTag ("Player").GetComponentInChildren <BottomScript> ().isBloody = bloody;

        //then player bottom refers to clone bottom by checking their sprite and everything new
        GameObject.FindWithTag ("Player").GetComponentInChildren <BottomScript> ().CheckBottom();
    }
	
	//the paired thing of top class
    public void CheckBottom()
    {
        //type 0
        if (bottomType == 0)
        {
            spriteRenderer.sprite = bottom0; 
            funkValue = 0f;
            clothesTier = 0f;
            patternTier = 0f;

        }

        //type 1
        else if (bottomType == 1)
        {
            spriteRenderer.sprite = bottom1Pattern1;
            funkValue = 2f;
            clothesTier = 1f;
            patternTier = 1f;

        }

        else if (bottomType == 2)
        {
            spriteRenderer.sprite = bottom1Pattern2;
            funkValue = 3f;
            clothesTier = 1f;
            patternTier = 2f;

        }

        else if (bottomType == 3)
        {
            spriteRenderer.sprite = bottom1Pattern3;
            funkValue = 4f;
            clothesTier = 1f;
            patternTier = 3f;

        }

        //type 2
        else if (bottomType == 4)
        {
            spriteRenderer.sprite = bottom2Pattern1;
            funkValue = 3f;
            clothesTier = 2f;
            patternTier = 1f;

        }

        else if (bottomType == 5)
        {
            spriteRenderer.sprite = bottom2Pattern2;
            funkValue = 4f;
            clothesTier = 2f;
            patternTier = 2f;

        }

        else if (bottomType == 6)
        {
            spriteRenderer.sprite = bottom2Pattern3;
            funkValue = 5f;
            clothesTier = 2f;
            patternTier = 3f;

        }

        //type 3
        else if (bottomType == 7)
        {
            spriteRenderer.sprite = bottom3Pattern1;
            funkValue = 4f;
            clothesTier = 3f;
            patternTier = 1f;

        }

        else if (bottomType == 8)
        {
            spriteRenderer.sprite = bottom3Pattern2;
            funkValue = 5f;
            clothesTier = 3f;
            patternTier = 2f;

        }

        else if (bottomType == 9)
        {
            spriteRenderer.sprite = bottom3Pattern3;
            funkValue = 6f;
            clothesTier = 3f;
            patternTier = 3f;

        }
    }
}
