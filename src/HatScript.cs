using UnityEngine;

/// <summary>
/// Mirrors BottomScript for hats: hatType 0 to 9 picks the sprite and sets funk, clothes tier and
/// pattern tier.
/// </summary>
public class HatScript : MonoBehaviour 
{
	//THIS IS FOR HAT APPEARENCE CHANGING, PASSING VAlUABLE BETWEEN PLAYER CLASS AND ENEMY CLASS BASICALLY IS NECESSARY
	//FUNK VALUE, ANIMATION POSITION CONTROL, AND SPRITE LIST NECESSARY
	
    //adding more funk info into the class
    public float funkValue;

    //making the sprite list
    public Sprite hat0; //palceholder funk value 0

    //listing all the outfit type 1
    public Sprite hat1Pattern1;
    public Sprite hat1Pattern2;
    public Sprite hat1Pattern3;

    //listing all the outfit type 2
    public Sprite hat2Pattern1;
    public Sprite hat2Pattern2;
    public Sprite hat2Pattern3;

    //listing all the outfit type 3
    public Sprite hat3Pattern1;
    public Sprite hat3Pattern2;
    public Sprite hat3Pattern3;

    /// <summary>
    /// Whole numbers 0 to 9 expected; other values keep the previous sprite and scores.
    /// </summary>
    public float hatType;

    /// <summary>
    /// Assigned in Start; CheckHat before Start throws.
    /// </summary>
    private SpriteRenderer spriteRenderer;
	
	//self explanatory, calling those problem
    public float clothesTier;
    public float patternTier;
    public bool isBloody;

	// Use this for initialization
	void Start () 
	{
        //referring the spriterenderer
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

        //automatically looking for the hat sprite type (from 0 to 9)
		CheckHat();
	}
	
	// Update is called once per frame
	void Update () 
	{
        //just to make sure it would be the lowest it can be
        if (funkValue <= 0)
        {
            // Clamp only; CheckHat never sets a negative value.
            funkValue = 0;
        }
	}
	
	//this is super duper important, it is passing the right punk to player hat main class
	//it would need to use the clone to show up (passing info from clone hat to player hat) an action
	//and then referring to player hat to clone hat then clone hat will pass that info to 
	//player hat and refer to itself (clone hat) (passing info from player hat to clone hat)
    public void TransferHat (float type, bool bloody)
    {
		//this is player hat passing info to clone hat (it will stay the same forever)
        GameObject.FindWithTag ("Player").GetComponentInChildren <HatScript> ().hatType = type;
		GameObject.FindWithTag ("Player").GetComponentInChildren <HatScript> ().isBloody = bloody;

        //then player hat refers to clone hat by checking their sprite and everything new
        GameObject.FindWithTag ("Player").GetComponentInChildren <HatScript> ().CheckHat();
    }

	//the paired thing of top class
    public void CheckHat()
    {
        //type 0
        if (hatType == 0)
        {
            spriteRenderer.sprite = hat0; 
            funkValue = 0f;
            clothesTier = 0f;
            patternTier = 0f;

        }

        //type 1
        else if (hatType == 1)
        {
            spriteRenderer.sprite = hat1Pattern1;
            funkValue = 2f;
            clothesTier = 1f;
            patternTier = 1f;

        }

        else if (hatType == 2)
        {
            spriteRenderer.sprite = hat1Pattern2;
            funkValue = 3f;
            clothesTier = 1f;
            patternTier = 2f;

        }

        else if (hatType == 3)
        {
            spriteRenderer.sprite = hat1Pattern3;
            funkValue = 4f;
            clothesTier = 1f;
            patternTier = 3f;

        }

        //type 2
        else if (hatType == 4)
        {
            spriteRenderer.sprite = hat2Pattern1;
            funkValue = 3f;
            clothesTier = 2f;
            patternTier = 1f;

        }

        else if (hatType == 5)
        {
            spriteRenderer.sprite = hat2Pattern2;
            funkValue = 4f;
            clothesTier = 2f;
            patternTier = 2f;

        }

        else if (hatType == 6)
        {
            spriteRenderer.sprite = hat2Pattern3;
            funkValue = 5f;
            clothesTier = 2f;
            patternTier = 3f;

        }

        //type 3
        else if (hatType == 7)
        {
            spriteRenderer.sprite = hat3Pattern1;
            funkValue = 4f;
            clothesTier = 3f;
            patternTier = 1f;

        }

        else if (hatType == 8)
        {
            spriteRenderer.sprite = hat3Pattern2;
            funkValue = 5f;
            clothesTier = 3f;
            patternTier = 2f;

        }

        else if (hatType == 9)
        {
            spriteRenderer.sprite = hat3Pattern3;
            funkValue = 6f;
            clothesTier = 3f;
            patternTier = 3f;

        }
    }
}
